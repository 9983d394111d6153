/*
 * A level button on the level-selection page. Its level number comes from the object name, its
 * lock from the selected world's stored progress, and its visible Star children from that level's
 * digit in the world's star string. A release opens the upgrade page through BS_Menu.Obj only if
 * no drag cleared directClick. While enabled it listens to lvlUnlockSetupEvent.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {
	public bool isLocked=false;
	public int clevel;
	public static LoadLevel mee;
	public static int lvlnum;
	[HideInInspector]
	public int StarCount;

	private void Awake(){

		mee = this;
		}

	void Start () {
		// The name must look like "Level_7", which gives clevel 7. Locked buttons keep their
		// Inspector value.
		if (gameObject.name.StartsWith ("Level") && !isLocked) {
			string[] lvl = gameObject.name.Split ('_');
			clevel = int.Parse (lvl [1]);		
		}
		starSetupFun ();
	}
	/// <summary>
	/// A level is unlocked when clevel is at most the stored progress, or is 1. For example,
	/// progress 4 opens levels 1 to 4.
	/// </summary>
	public void CheckLocks()
	{
		starSetupFun();
		if(clevel==1){ isLocked=false;}
		if (clevel<=PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]) || clevel==1) {
			isLocked=false;
		}else{
			isLocked=true;
		}
		GameObject Lock = transform.FindChild("Lock_N_Unlock").gameObject;
		if(!isLocked){
			// After Next Level, the highest unlocked level (not level 1, and only while progress
			// is below totallevels) keeps its lock visible and slides it 800 units up over 2
			// seconds as an unlock animation.
			if(BS_Menu.isNextLevelClicked && clevel!=1 && clevel==PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]) &&
				PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1])<BS_Menu.totallevels){
				iTween.MoveTo(Lock,iTween.Hash("y",Lock.transform.position.y+800f,"time",2,"delay", 0.3,"islocal",true));
				print("+++checked now");
				Lock.SetActive(true);		
			}else{
				Lock.SetActive(false);
			}
		}else{
			Lock.SetActive(true); 
			
		}


	}
	void OnMouseDown()
	{
		BS_Menu.directClick = true;
	}
	/// <summary>
	/// The 0.2 second delay lets BS_Menu.Update clear directClick for a drag before AfterMouseUp
	/// checks it.
	/// </summary>
	void OnMouseUp(){
		if (gameObject.name.StartsWith ("Level") && !isLocked) {
			Invoke("AfterMouseUp",0.2f); 
		}
	}
	void LoadLvl()
	{
		LevelSelection.obj.Close ();
		BS_Menu.Obj.GoUpgradePage (clevel);

	}
	public void LoadCurrentLevel(){
		if (gameObject.name.StartsWith ("Level") && !isLocked) {
			Invoke("LoadLvl",0.3f); 
		}
	}
 	void AfterMouseUp()
	{
		if (BS_Menu.directClick) {
			LevelSelection.obj.Close ();
			BS_Menu.Obj.GoUpgradePage (clevel);
		}
	}
	/// <summary>
	/// Removal with a new delegate still works, because delegates match by target and method.
	/// </summary>
	void OnEnable() {
		
		BS_Menu.lvlUnlockSetupEvent+=new BS_Menu.lvlSetup(this.lvlsUnlockSetupEventHandler);
	}
	void OnDisable() {
		
		BS_Menu.lvlUnlockSetupEvent-=new BS_Menu.lvlSetup(this.lvlsUnlockSetupEventHandler);
	}

	public void lvlsUnlockSetupEventHandler()
	{
		CheckLocks ();
		starSetupFun ();
		print("++++++++++++++++++ checking stars and locks");
	}
	// SAVEING for STARS////////////////////////
	public  void starSetupFun()
	{
		for(int i=0;i<transform.childCount;i++)
		{
			char[] stars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld-1]).ToCharArray();
			if(clevel>BS_Menu.totallevels){
				if (transform.GetChild(i).name=="Star1" ) 
				{	
					transform.GetChild(i).gameObject.SetActive(false);
				}else if (transform.GetChild(i).name=="Star2" ) 
				{	
					transform.GetChild(i).gameObject.SetActive(false);
				}else if (transform.GetChild(i).name=="Star3"  )
				{	
					transform.GetChild(i).gameObject.SetActive(false);
				}else{
						return;
				}
			}else {
					int t = clevel-1;

					if (stars[t]=='1') {
					if (transform.GetChild(i).name=="Star1") 
					{	
						transform.GetChild(i).gameObject.SetActive(true);
					}else if (transform.GetChild(i).name=="Star2" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}else if (transform.GetChild(i).name=="Star3" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}
						StarCount = 1;
				}
				else if(stars[t]=='2'){
					if (transform.GetChild(i).name=="Star1" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(true);
					}else if ( transform.GetChild(i).name=="Star2" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(true);
					}else if (transform.GetChild(i).name=="Star3"  ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}
						StarCount = 2;
				}
				else if(stars[t]=='3'){ 
				if (transform.GetChild(i).name=="Star1" ) 
				{	
					transform.GetChild(i).gameObject.SetActive(true);
				}else if ( transform.GetChild(i).name=="Star2" ) 
				{	
					transform.GetChild(i).gameObject.SetActive(true);
				}else if (transform.GetChild(i).name=="Star3"  ) 
				{	
					transform.GetChild(i).gameObject.SetActive(true);
				}
					StarCount = 3;
			}
				else{
					if (transform.GetChild(i).name=="Star1" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}else if ( transform.GetChild(i).name=="Star2" ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}else if (transform.GetChild(i).name=="Star3"  ) 
					{	
						transform.GetChild(i).gameObject.SetActive(false);
					}
					StarCount = 0;
				}
			}

		}

	}
}
