/*
 * Drives an older level-select and upgrade-shop screen that uses legacy GUIText and GUITexture
 * objects found by name. Start resets static flags shared with other scenes, sets default
 * selections, finds the cash and buy widgets, seeds missing PlayerPrefs keys through
 * Checkgameenums and then fades buttons to show lock state through Checklocks. Update sends each
 * left click to clickcontrol, which hit-tests the level buttons and the five upgrade rows. A click
 * there records the selection in the static counters, Upgradename, checkstatusnumber and the Cost
 * text. A later click on Buy goes to Checkstatus, which spends Earnedcash and sets the item's
 * character to '1' in that category's nine-character unlock string.
 */
using UnityEngine;

public class Menu_OLD : MonoBehaviour {
		
    
	//Gui for levels
	 private GUIText Cost;
     private GUIText Earnedcash;
	 private GUITexture Buy;
	
	//Bike, helmet , jacket and trouser
	
	public static int bikenumber;
	/// <summary>
	/// Selected item numbers per category, 1-based; the count fields below hold the last selected
	/// item that is actually unlocked.
	/// </summary>
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	
	public static int Levelnumber;
	
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;
	private string Upgradename;
	
	private bool islevels=false;
	private bool isbike=false;
	private bool ishelmet=false;
	private bool ispack=false;
	private bool isjersey=false;
	private bool ispaint=false;
	private bool inupgrade=false;
    private bool ispurchased=false;
	private bool isfreecoins=false;
	private bool isbuycoins=false;

	public static int skyboxnumber;
	public static int lvldistance=0;

	

	private int levelcount=0;
	private int camview=1;
	/// <summary>
	/// Indexed by 1-based item number, so index 0 is never read; for example Bike3 costs
	/// bikecost[3], 25000.
	/// </summary>
	int[] helmetcost=new int[]{0,500,200,400,600,1000,1200,1500,2200,2800};
	int[] trousercost=new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] jacketcost=new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] bikecost=new int[]{0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	int[] packcost=new int[]{0,1000,15600,26000,41600,53000,104000,124000,186000,208000};

	public static bool Isdialymode=false;
	public static bool islevelcomplete=false;
	public static bool Iscreatenew=false;
	public static bool InCrateLvl=false;
	public static bool InDownloadLvl=false;

	/// <summary>
	/// 1-based number of the last clicked locked item, 0 when none; the Buy check needs a value
	/// above 1.
	/// </summary>
	private int checkstatusnumber =0;

	//cost of upgrade
	int costupgrade;
	
	// Use this for initialization
	void Start () 
	{
		
		// Clears flags other scripts keep in statics so state from the editor, test or level
		// scenes does not carry into this menu.
		MainView.nowinTestMode=false;
		prevCreated.lvledit=false;

		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		InCrateLvl=false;
		InDownloadLvl=false;
		Isdialymode=false;
		skyboxnumber=-1;
		lvldistance=0;
		Iscreatenew=false;
		
		// Needs an AudioSource on the same GameObject.
		this.GetComponent<AudioSource>().Play();
		//default
		
		//number of the level of that they have chossen to play
		Levelnumber=1;
		
		
		//levelcount variable is to remember occurence of levels
		levelcount=0;
		
		//uprgrade variables which contains which ones number
		// 1,1,1,1,1- represent bike,helmet,jersey,packages and trouser which are upgraded
		bikenumber=1;
		helmetcount=1;
		jerseycount=1;
		packcount=1;
		paintcount=1;
		
		
		//count we use while unlocking these we already have so unlocked is true for first one
		countbike=1;
		counthelmet=1;
		countjersey=1;
		countpack=1;
		countpaint=1;
		
		//camera view is for while in upgrades
		camview=1;
		
		//cost gui text for level screen
		Cost=GameObject.Find("Cost").GetComponent<GUIText>();
		Earnedcash=GameObject.Find("Earnedcash").GetComponent<GUIText>();
		// Integer division scales the text with screen width, for example 1920 / 30 gives 64.
		Earnedcash.fontSize=Screen.width/30;
		Cost.fontSize=Screen.width/30;
		Cost.text=string.Empty;
		Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		Buy=GameObject.Find("Buy").GetComponent<GUITexture>();
		Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
		
		//check game enums which are uses for unlocking levels and upgrading of bikes
		Checkgameenums();
		Checklocks();
		
		
		
	}
	
	
	void Update()
	{
		// Fires only on the frame the left button goes down.
		if(Input.GetMouseButtonDown(0))
			clickcontrol(Input.mousePosition);
	}
	
	
	//in this function we control the clicked stuff and accordingly goto that level
	// or upgrades
	void clickcontrol(Vector2 pos)
	{
		//check level selected from menu
		for(int i=1;i<14;i++)
		{
			// The && short-circuits, so GameObject.Find runs only for unlocked levels; with
			// LevelsUnlocked at 3, only Level1 to Level3 respond.
			if(i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) && GameObject.Find("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				
				print("this is level btn"+i);
				Menu_Vallavex.levelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				Levelnumber=i;
				// Slides the Buy, Cost and Bikedetails widgets to their shown y positions, with
				// the details panel starting 0.75 seconds later.
				iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("y",0.4,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Cost"),iTween.Hash("y",0.46,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Bikedetails"),iTween.Hash("y",0.65,"time",0.5,"delay",0.75,"easeType","easeInExpo"));
			}
		}
		
		
		
		//chech for bikes and accordingly there cost
		for(int k=0;k<9;k++)
		{
			if(GameObject.Find("Bike"+(k+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Bike";
				ispurchased=false;
				string str=(PlayerPrefs.GetString(gameEnum.Bikesunlocked));
				// Character k is '1' when item k+1 is unlocked; each stored string needs at least
				// nine characters.
				char bikenum=str[k];
				
				bikenumber=k+1;
				biketexturechange.isbikeclicked=true;
				
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture=Resources.Load("Bikes/Bike"+(k+1)+"details") as Texture2D;
				GameObject part=Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				// The particle effect removes itself after 2 seconds.
				Destroy(part,2.0f);
				// The two tweens drop the bike body to -1.16 over half a second, then from 0.75
				// seconds bounce it back to 0.0636.
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				
				
				// Unlocked items become the current one and show Available; locked ones set
				// checkstatusnumber and show their price with the Buy texture.
				if(bikenum=='1')
				{
					countbike=k+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
					
					
				}
				else
				{
					checkstatusnumber=k+1;
					
					Cost.text=bikecost[k+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy")as Texture2D;
				}
				
			}
			
			
			//check for helmet and accordingly there cost
			if(GameObject.Find("Helmet"+(k+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				helmetcount=k+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename="Helmet";
				ispurchased=false;
				print("times"+(k+1));
				string str=(PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
				char helmetnum=str[k];
				
				
				if(helmetnum=='1')
				{
					counthelmet=k+1;
					Cost.text=string.Empty;
					
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
					
				}
				else
				{
					checkstatusnumber=k+1;
					
					Cost.text=helmetcost[k+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy")as Texture2D;
					
				}
				
			}
			
			
			
			//check for jacket and accorginly there cost
			if(GameObject.Find("Jacket"+(k+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				Upgradename="Jersey";
				
				ispurchased=false;
				string str=(PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
				char jerseynum=str[k];
				
				jerseycount=k+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				
				if(jerseynum=='1')
				{
					countjersey=k+1;
					Cost.text=string.Empty;
					
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
					
					
				}
				else
				{
					checkstatusnumber=k+1;
					Cost.text=jacketcost[k+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy")as Texture2D;
					
				}
				
			}
			
			
			
			//check for packages and accorginly cost
			if(GameObject.Find("Pack"+(k+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				print(string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename="Pack";
				ispurchased=false;
				string str=(PlayerPrefs.GetString(gameEnum.Packsunlocked));
				char packnum=str[k];
				
				packcount=k+1;
				// A pack also sets bikenumber, and countbike follows countpack when it is
				// unlocked, so choosing a pack changes the displayed bike too.
				bikenumber=packcount;
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				
				GameObject part=Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(part,2.0f);
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				
				
				
				if(packnum=='1')
				{
					countpack=k+1;
					countbike=countpack;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=k+1;
					
					Cost.text=packcost[k+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy")as Texture2D;
				}
				
			}
			
			
			//check for trouser and accordingly there cost
			if(GameObject.Find("Paint"+(k+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			{
				// The Paint buttons use the name Trouser and the Trouserunlocked key, which
				// matches the branch Checkstatus looks for.
				Upgradename="Trouser";
				ispurchased=false;
				string str=(PlayerPrefs.GetString(gameEnum.Trouserunlocked));
				char trousernum=str[k];
				
				paintcount=k+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				
				if(trousernum=='1')
				{
					countpaint=k+1;
					Cost.text=string.Empty;
					
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
					
				}
				else
				{
					checkstatusnumber=k+1;
					
					Cost.text=trousercost[k+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy")as Texture2D;
					
				}
				
			}
			
			
			
			
			//if btn is clicked check and accordingly the checkstatus function will be called
			if(GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos) && checkstatusnumber>1 && !ispurchased && GameObject.Find("Buy").GetComponent<GUITexture>().texture.name=="BUY" )
			{
				// The NO CASH text set by Checkstatus cannot be parsed, so the parse is skipped
				// and costupgrade keeps the value from the previous parse.
				if(Cost.text!="NO CASH")
				{costupgrade=int.Parse(Cost.text);}
				
				
				if(costupgrade>0)
				{
					Checkstatus(checkstatusnumber,costupgrade,Upgradename);
				}
				
			}
			
		}
		
	}
	
	
	//this function is to check the status and uplgrade theme accordingly
	void Checkstatus(int Upgradenumber,int upgradecost,string nameofupgrade)
	{
		
		// Example: cash 1000 buying Helmet 4 at 400 leaves 600, and "100000000" becomes
		// "100100000" because index Upgradenumber-1 = 3 is set to '1'.
		if((upgradecost)<=PlayerPrefs.GetInt(gameEnum.Earnedcash))
		{
			ispurchased=true;
			print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			
			PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost);
			Earnedcash.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			
			if(nameofupgrade=="Bike")
			{
				
				string str=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				
				
				char[] list=str.ToCharArray();
				// Upgradenumber is 1-based, so it is shifted to the 0-based character index.
				list[Upgradenumber-1]='1';
				
				str=new string(list);
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,str);
				countbike=Upgradenumber;
				biketexturechange.isbikeclicked=true;
				print ("In bike");
				
			}
			if(nameofupgrade=="Helmet")
			{
				string str=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				
				
				
				char[] list=str.ToCharArray();
				list[Upgradenumber-1]='1';
				
				str=new string(list);
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,str);
				counthelmet=Upgradenumber;
				
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				
				print("In Helmet");
				
			}
			if(nameofupgrade=="Jersey")
			{
				
				string str=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				
				
				
				
				char[] list=str.ToCharArray();
				list[Upgradenumber-1]='1';
				
				str=new string(list);
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,str);
				countjersey=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
				
			}
			if(nameofupgrade=="Pack")
			{
				string str=PlayerPrefs.GetString(gameEnum.Packsunlocked);
				
				char[] list=str.ToCharArray();
				list[Upgradenumber-1]='1';
				
				str=new string(list);
				PlayerPrefs.SetString(gameEnum.Packsunlocked,str);
				countpack=Upgradenumber;
				// Buying a pack also makes it the current bike.
				countbike=countpack;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				
				print("In Pack");
				
			}
			
			if(nameofupgrade=="Trouser")
			{
				string str=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				
				
				char[] list=str.ToCharArray();
				list[Upgradenumber-1]='1';
				
				str=new string(list);
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,str);
				countpaint=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				
				
				print(string.Empty+str+" "+str+"num "+Upgradenumber);
				
				print("In Trouser");
				
			}
			// After any purchase the price and Buy state reset, the fades are redone, and
			// checkstatusnumber returns to 0, so another purchase needs a new selection.
			Cost.text=string.Empty;
			Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
			Checklocks();
			checkstatusnumber=0;
			
		}
		
		else
		{
			// When cash is short, nothing is saved; only the price text changes.
			Cost.text="NO CASH";
		}
		
	}
	
	//check for gameenums
	void Checkgameenums()
	{
		
		//score for all the levels
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			// Starts at 1, so level 1 is always clickable.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		for(int i=0;i<9;i++)
		{
			
			if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
			{
				// Nine characters, one per item, with only item 1 unlocked; the HasKey checks mean
				// existing progress is never overwritten.
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
				 
			}
			if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
			}
			if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
			}
			if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
			}
			if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
			}
			
			
		}
		//add cash for completing levels
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}
		
		
		//get cash from sharing a level
		if(!PlayerPrefs.HasKey(gameEnum.Likeus))
		{
			// These flags are stored as the strings "true" or "false", not as ints.
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Share))
		{
			
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Download))
		{
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		
		//behave as a life for the player while playing levels
		if(!PlayerPrefs.HasKey(gameEnum.Booster))
		{
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Pro))
		{
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Super))
		{
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Mega))
		{
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
		
	}
	void Checklocks()
	{
		
		//for levelbtns
		for(int j=0;j<13;j++)
		{
			
			
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=(j+1))
			{
				
				iTween.FadeTo(GameObject.Find("Level"+(j+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Level"+(j+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		
		//for upgrde btns
		for(int i=0;i<9;i++)
		{
			string str=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
			string str1=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
			string str2=PlayerPrefs.GetString(gameEnum.Packsunlocked);
			string str3=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
			string str4=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
			char ch=str[i];
			char ch1=str1[i];
			char ch2=str2[i];
			char ch3=str3[i];
			char ch4=str4[i];
			
			// Only '0' dims a button, but clickcontrol treats only '1' as unlocked, so any other
			// character would show as bright but still priced.
			if(ch=='0')
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			
			if(ch1=='0')
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			
			if(ch2=='0')
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			
			
			if(ch3=='0')
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			
			if(ch4=='0')
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject, iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject, iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			
		}
		
	}
	
 
}
