/*
 * Runs the menu scene. It switches between four page groups (Menu_Set, All_Worlds, Levels_water,
 * Upgrade_Stage), and each page method turns one group on and moves the camera to that page's
 * marker object. Awake pads the saved per-world star strings. Start seeds PlayerPrefs defaults and
 * picks the opening page from the static flags that survive scene reloads. CheckstarFun sums the
 * star strings, and CheckWolrdLock turns that sum into the number of unlocked worlds. Update fades
 * the water particles and tracks horizontal drags so the level buttons can tell a swipe from a
 * tap.
 */
using UnityEngine;

public class BS_Menu : MonoBehaviour {
	public GameObject Water_heavy, Camera, All_levels_Ui, Pipe_Water;
	public GameObject Levels_water;
	public GameObject All_Worlds;
	public GameObject Menu_Set;
	public GameObject Upgrade_Stage;
	public GameObject LsCamPosi;
	public GameObject UPCamPosi;
	public GameObject MenuPosi;
	public GameObject Bike_Cam_pos1;
	public GameObject Bike_Cam_pos2;
	public GameObject Bike_Cam_pos3;
	public GameObject Title_Cam_pos;
	public GameObject World_posi;
	public Transform camPose;
	/// <summary>
	/// Set true on every mouse-down by LoadLevel and OnMouseDowns, and cleared by Update once the
	/// drag offset goes past ±0.05. LoadLevel opens a level only if it is still true.
	/// </summary>
	public static bool directClick = true;
	public static int totallevels = 15;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start sets it to true the first time, so
	/// later returns skip the intro path.
	/// </summary>
	public static bool isFromNextscene = false;
	public static bool isNextLevelClicked = false;
	/// <summary>
	/// Star total for each world (5 entries, matching WdNo). CheckstarFun fills it and
	/// CheckWolrdLock adds it up.
	/// </summary>
	public int[] TotalaStarCount=new int[5];
	int count;
	public delegate void WorldSetup();
	public delegate  void lvlSetup();
	public static event BS_Menu.lvlSetup lvlUnlockSetupEvent;
	public static event BS_Menu.WorldSetup WorldlUnlockSetupEvent;
	public static BS_Menu Obj;
	bool isLevelSelection,isWorldSelection;
	bool onpress;
	float xdiff, initx;
	public float MinVal;


	[HideInInspector]
	public float MaxVal;
	int UnlockLevelNo;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public GameObject Menu_Bike;
	public GameObject Anim_bike;
	public Menu_BikeMaster MenuReff;
	int Index;
	Vector3 Lv_posi;
	Quaternion  Lv_rot;
	public static int AllStarCount;
	private int LvNo = 15;
	private int WdNo = 5;
	public TextMesh TotalStarCount;
	public static bool isSavedbuttonClicked ;
	 /// <summary>
	 /// Entry k is the number of stars needed for k+1 worlds. For example, 50 stars reach
	 /// unlockWorld[2], which gives 3 worlds; 100 or more gives 5.
	 /// </summary>
	 public static int[] unlockWorld = {0,30,50,75,100,100};
	public static int UnlockStarCount;
	public static int[] inAppStarCount=new int[4];
	int StarInd;
	int StarCount;
	int temp;
	/// <summary>
	/// One camera pose per level (15). Here it is only indexed for the log in ShowLevels.
	/// </summary>
	Vector3[] LevelPosi = new Vector3[] {
		new Vector3(7.2f, 269.8f, 180f), new Vector3(7f, 284.5f, 181.9f), new Vector3(6.4f, 297.4f, 183.4f),
		new Vector3(5.3f, 312.25f, 184.9f), new Vector3(3.8f, 327.6f, 186.12f), new Vector3(2.15f, 342f, 186.87f),
		new Vector3(0.19f, 357.77f, 187.2f), new Vector3(358.5f, 11.35f, 187.04f), new Vector3(356.86f, 24.98f, 186.5f),
		new Vector3(355.5f, 38.17f, 185.6f), new Vector3(354.12f, 54.22f, 184.13f), new Vector3(353.5f, 68.32f, 182.58f),
		new Vector3(352.86f, 82.83f, 180.83f), new Vector3(352.87f, 96.8f, 179.09f), new Vector3(353.38f, 112.4f, 177.2f)
	};
	/// <summary>
	/// Pads the star strings before Obj is published. LoadLevel and OnMouseDowns reach this menu
	/// through Obj.
	/// </summary>
	void Awake() {
		StarsStringSet ();
		Obj = this;
	}
	// Use this for initialization
	void Start () {
		
		Main_Menu_pos ();
		Menu_Set.SetActive (true);
		Levels_water.SetActive (false);
		All_Worlds.SetActive (false);
		Upgrade_Stage.SetActive (false);

		// Each world's progress key defaults to 1, which unlocks its first level. Stored values
		// are kept.
		for (int i = 0; i < StoreManager.LevelsData.Length; i++) {
			if(!PlayerPrefs.HasKey(StoreManager.LevelsData[i]))
				PlayerPrefs.SetInt(StoreManager.LevelsData[i],1);
		}
		if (!PlayerPrefs.HasKey(StoreManager.AllStarCount)) {
			PlayerPrefs.SetInt (StoreManager.AllStarCount, AllStarCount);
		} else {
			AllStarCount=PlayerPrefs.GetInt(StoreManager.AllStarCount);
		}

		if (!PlayerPrefs.HasKey(StoreManager.InAppStarCount)) {
			PlayerPrefs.SetInt (StoreManager.InAppStarCount, 0);
		} 
		CheckWolrdLock();
		Time.timeScale = 1;
		isLevelSelection=false;
		isWorldSelection=false;
		Camera.GetComponent<Camera>().fieldOfView=60;
		// Returning with Next Level opens the level list, and returning otherwise jumps to the
		// menu. On the first entry only the Main_Menu_pos path above runs, and ShowMenu follows
		// through its delayed Invoke.
		if (isFromNextscene) {
			if(isNextLevelClicked){
			Menu_Bike.SetActive(true);
				Anim_bike.SetActive(false);
			Pipe_Water.SetActive(false);
			print("+++ devtest from level complete");
			ShowLevels();
			}else{
				Menu_Bike.SetActive(true);
				Anim_bike.SetActive(false);
				Pipe_Water.SetActive(false);
				print ("+++ devtest show menu");
				ShowMenu ();
			}
		} else {
			isFromNextscene=true;
			print ("+++ devtest from next scene");	
		}
		LevelComplte_BikeMaster.StarCount = 3;
	}
   /// <summary>
   /// UnlockStarCount is the earned stars plus purchased stars, plus SavedGameCoins only when that
   /// value exceeds the earned stars. For example, 40 earned and 10 bought gives 50, which unlocks
   /// 3 worlds. Below unlockWorld[1] the stored key is not written. This method reads
   /// TotalaStarCount as it stands; ShowWorlds refreshes it through CheckstarFun first.
   /// </summary>
   private void CheckWolrdLock()
	{



		AllStarCount=0;
		UnlockStarCount=0;
		for (int i = 0; i < TotalaStarCount.Length; i++) {
			AllStarCount+=TotalaStarCount[i];
		}

		if (PlayerPrefs.GetInt (StoreManager.SavedGameCoins) > AllStarCount) {
			UnlockStarCount=AllStarCount+PlayerPrefs.GetInt (StoreManager.InAppStarCount)+PlayerPrefs.GetInt (StoreManager.SavedGameCoins);
		}else{
			UnlockStarCount=AllStarCount+PlayerPrefs.GetInt (StoreManager.InAppStarCount);
		}
		if(UnlockStarCount>=unlockWorld[4])
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 5);
		else if(UnlockStarCount>=unlockWorld[3])
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 4);
		else if(UnlockStarCount>=unlockWorld[2])
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 3);
		else if(UnlockStarCount>=unlockWorld[1])
			PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 2);
		Debug.Log ("AllStarCount--------"+AllStarCount+" =:levels_Wa_Unlocked:==="+PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));

	}
	/// <summary>
	/// Stops any camera tween first so it cannot overwrite the snap, then returns to the menu path
	/// after 2 seconds.
	/// </summary>
	void ChangeCam()
	{
		iTween.Stop (Camera);
		Camera.transform.position=Bike_Cam_pos3.transform.position;
		Camera.transform.rotation=Bike_Cam_pos3.transform.rotation;
		Invoke("Main_Menu_pos",2f);
	}
	void Main_Menu_pos()
	{
		Anim_bike.SetActive (false);
		Menu_Bike.SetActive(true);
		Menu_Final_View();
	}
	/// <summary>
	/// The camera tween runs for 5 seconds, but the ShowMenu scheduled at 3 seconds stops it and
	/// snaps to MenuPosi.
	/// </summary>
	void Menu_Final_View()
	{
		Pipe_Water.SetActive(false);
		iTween.MoveTo(Camera, iTween.Hash("x",camPose.position.x,"y",camPose.position.y,"z",camPose.position.z,"time",5,"delay",0,"easeType", "easeOutExpo","islocal",true));
	    MenuReff.Open(0f);
		Invoke ("ShowMenu", 3);

	}
	public void MoveCam(GameObject obj){
		Camera.transform.position = obj.transform.position;
		Camera.transform.rotation = obj.transform.rotation;		
	}
	/// <summary>
	/// Needs SelectWorld_BM.selectedWorld to be at least 1 and stored progress from 1 to 15,
	/// because both are used as zero-based indexes. The camera is snapped to LsCamPosi before
	/// MoveFrom, so it slides in from 25 units back on local z. CheckLevels runs while
	/// isNextLevelClicked is still set, because LoadLevel uses that flag to animate the newly
	/// opened lock; the flag is cleared afterwards.
	/// </summary>
	public void ShowLevels()
	{
		All_Worlds.SetActive(false);
		Upgrade_Stage.SetActive(false);
		Menu_Set.SetActive(false);
		CancelInvoke ("ShowMenu");
		UnlockLevelNo=PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1],1);
		WolrdSelection.obj.Close ();
		isLevelSelection = true;
		isWorldSelection = false;
		Levels_water.SetActive(true);

		Debug.Log ("UnlockLevelNo:="+LevelPosi[UnlockLevelNo-1]);
		Camera.GetComponent<Camera>().fieldOfView=60;
		if(Menu_BikeMaster.instance)
		{
			Menu_BikeMaster.instance.Close();
		}
		MoveCam (LsCamPosi);
		LevelSelection.obj.Open ();
		iTween.MoveFrom (Camera, iTween.Hash ("z", -25, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.linear, "islocal", true));
		CheckLevels();
		isNextLevelClicked=false;
	}
	/// <summary>
	/// CheckstarFun runs first so CheckWorld's unlock count uses fresh totals. 225 is 5 worlds × 15
	/// levels × 3 stars.
	/// </summary>
	public void ShowWorlds()
	{
		CheckstarFun ();
		All_Worlds.SetActive(true);
		Upgrade_Stage.SetActive(false);
		Levels_water.SetActive(false);
		Menu_Set.SetActive(false);
		iTween.Stop (Camera);
		CancelInvoke ("ShowMenu");
		isLevelSelection = false;
		isWorldSelection = true;
		Camera.GetComponent<Camera>().fieldOfView=60;
		if(Menu_BikeMaster.instance)
		{
			Menu_BikeMaster.instance.Close();
		}
		MoveCam (World_posi);
		CheckWorld ();
		WolrdSelection.obj.Open();
		TotalStarCount.text=UnlockStarCount+" / "+(225);

	}

	public void OnPlayBtn()
	{
			ShowWorlds ();
		    if (SoundManager.obj) {
				SoundManager.obj.Buttonclicksound ();
			}
	}
	/// <summary>
	/// ShowMenu, ShowLevels and ShowWorlds all cancel the pending delayed ShowMenu so it cannot
	/// pull the camera back later.
	/// </summary>
	public void ShowMenu()
	{
		Menu_Set.SetActive (true);
		All_Worlds.SetActive(false);
		Upgrade_Stage.SetActive(false);
		Levels_water.SetActive(false);
		iTween.Stop (Camera);
		CancelInvoke ("ShowMenu");
		Camera.GetComponent<Camera>().fieldOfView=60;
		Camera.transform.position=MenuPosi.transform.position;
		Camera.transform.rotation=MenuPosi.transform.rotation;
	}
	/// <summary>
	/// LevelNo is 1-based and levelToLoad is stored zero-based. This page uses a 41° field of view,
	/// and the other pages reset it to 60.
	/// </summary>
	public void GoUpgradePage(int LevelNo=1)
	{
		Upgrade_Stage.SetActive(true);
		All_Worlds.SetActive(false);
		Levels_water.SetActive(false);
		Menu_Set.SetActive(false);
		Debug.Log("LevelNo:="+LevelNo);
		GameController.RateLevelNo=LevelNo;
		LevelsManager.levelToLoad = LevelNo -1;
		Camera.GetComponent<Camera>().fieldOfView=41;
		upgradeScriptRef.Open ();
		MoveCam (UPCamPosi);
	}
	/// <summary>
	/// Without includeInactive, GetComponentsInChildren skips inactive children, so only buttons
	/// that are active get refreshed.
	/// </summary>
	void CheckLevels()
	{
		LoadLevel[] allChildren = All_levels_Ui.GetComponentsInChildren<LoadLevel>();
		foreach (LoadLevel child in allChildren)
		{
			child.GetComponent<LoadLevel>().CheckLocks();
		}
	}
	/// <summary>
	/// Recomputes world unlocks before each world button reads its lock state.
	/// </summary>
	void CheckWorld()
	{
		CheckWolrdLock ();
		selectingWorld[] allWorlds = All_Worlds.GetComponentsInChildren<selectingWorld>();
		foreach (selectingWorld child in allWorlds)
		{
			child.GetComponent<selectingWorld>().ShowStarsCount();
			child.GetComponent<selectingWorld>().CheckLocks();
		}
	}
	 float ParticleSize = 15f;
	 float offset = 0.0023f;
	/// <summary>
	/// Every 20 frames the particle size drops by 1.2 while above 1: 15, 13.8, … 1.8, 0.6, which is
	/// 12 steps. While pressed, offset is the per-frame x delta × 0.035; after release it decays by
	/// 0.95 each frame. A 2-pixel move gives 0.07, which clears directClick.
	/// </summary>
	void Update () {
		if (count % 20 == 0 && ParticleSize >1) {
			count=0;
			ParticleSize-=1.2f;
			Water_heavy.GetComponent<ParticleEmitter>().maxSize =ParticleSize;
		}
		if (ParticleSize>0) {
			count++;
		}
		if (isLevelSelection|| isWorldSelection) {
			if (Input.GetMouseButtonDown(0))
			{
				onpress = true;
				initx = Input.mousePosition.x;
			}
			if (Input.GetMouseButtonUp(0))
			{
				onpress = false;
			}
			if (onpress)
			{
				xdiff = (Input.mousePosition.x - initx);
				initx = Input.mousePosition.x;
				offset = xdiff * 0.035f;
			}
			else {
					offset = offset * 0.95f;
			}
			if(offset>0.05f || offset<-0.05f){
				directClick=false;
			}else if(directClick ){
				if(Index <10)

				Index++;
			}
		}
		
	}
	/// <summary>
	/// Pads each world's star string with '0' up to totallevels characters, one digit per level.
	/// For example, "312" becomes "312" followed by twelve zeros, and a missing key becomes fifteen
	/// zeros. Strings that are already long enough are left as they are.
	/// </summary>
	public static void StarsStringSet()
	{
		for(int j=0;j<StoreManager.LevelStarsData.Length;j++){
			string s=string.Empty;
			char[] stars = PlayerPrefs.GetString(StoreManager.LevelStarsData[j],string.Empty).ToCharArray();
			if(totallevels>stars.Length){
				for(int i=0;i<totallevels;i++)
				{
					if(i<stars.Length)
						s+=stars[i];
					else 
						s+='0';
				}
				PlayerPrefs.SetString(StoreManager.LevelStarsData[j], s);
			}
		}
	}
	void Closeit(){
	}


	/// <summary>
	/// Adds "_" plus this object's name to the navigation string when the name is not already a
	/// substring of it.
	/// </summary>
	public void UpdatePageStatus()
	{
		Debug.Log("-- UpdatePageStatus "+BackNavController.pageNavigationStr);
		
		BackNavController.backfunctionEvent+=new BackNavController.backFunction(this.checkBack);
		if(!BackNavController.pageNavigationStr.Contains(""+this.name) ){
			BackNavController.pageNavigationStr+="_"+this.name;
			BackNavController.Instance.Checklist(this.gameObject);
			Debug.Log(" add this Name "+this.name);
		}
		Debug.Log("-- After Updating Status "+BackNavController.pageNavigationStr);
	}
	private void checkBack(){
        if (gameObject.activeSelf) {
		}
	}

	/// <summary>
	/// Counts digits '1' to '3' in the first LvNo characters of each world's string, with any other
	/// character counting as 0. For example, "3210…" gives 6. The strings must be at least LvNo
	/// long, which StarsStringSet ensures when totallevels is 15.
	/// </summary>
	public void CheckstarFun(){
		for (int i = 0; i < WdNo; i++) {
			char[] stars = PlayerPrefs.GetString (StoreManager.LevelStarsData [i]).ToCharArray ();
			temp = 0;
			Obj.TotalaStarCount [i] = 0;
			for (int j=0; j<LvNo; j++) {
				if (stars [j] == '1')
				StarCount = 1;
				else if (stars [j] == '2')
				StarCount = 2;
				else if (stars [j] == '3')
				StarCount = 3;
				else
				StarCount = 0;
				temp += StarCount;			
				}
			TotalaStarCount [i] += temp;
			}
		}
	}
