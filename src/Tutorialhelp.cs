/*
 * Runs a step-by-step help overlay while the static HelpMode is on. Start locks the buttons and
 * shows the first help image. Nexthelp shows the image and arrow for the current Helpcount step,
 * often after a short delay through CallAfterDlay. The static HelpNum, Xpos and Ypos carry a
 * step's values to that delayed call. gotoEditor turns HelpMode off and returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorialhelp : MonoBehaviour {

	public static bool HelpMode=true;

	public GameObject Objlistpar;
	public GameObject Themeslistpar;

	public GameObject Inventorybtn;
	public GameObject Themebtn;
	public GameObject Scorebar;
	public GameObject Inventorylist;
	public GameObject Snapbtn;
	public GameObject Themesbtn;

	public GameObject Endpointbtn;
	public GameObject Startpointbtn;
	public GameObject Testlevelbtn;



	public InventoryList _Inventlist;

	public MainView _mainview;

	public static int Helpcount;

	public static Tutorialhelp Obj;

	public GameObject Help_images;
	public GameObject HelpHolder;
	public GameObject Arrow;

	public GameObject okBtn;

	public static int HelpNum;

	public static int Xpos;
	public static int Ypos;

	public string Allimages="***********imgs****";

	void Awake()
	{
		HelpHolder.SetActive(false);
		Obj=this;

		// Reset only while help is on, so with HelpMode off the last count is kept.
		if(HelpMode)
			Helpcount=0;

	}

	// Use this for initialization
	void Start () 
	{
		if(HelpMode)
		{
		Help_images.SetActive(false);

		// Staggered: after 1 s the buttons are locked, the first help is shown and Checknow runs;
		// after 2 s the scroll list is locked.
		Invoke("Disablescrollbar",2);

		Invoke("Disableallbtns",1);

		Invoke("Checknow",1);

		}
	
	}
	public void Nexthelp()
	{
		Debug.Log("help count "+Helpcount);

		// Most steps store their image number and arrow position in the statics and show them 0.5
		// s later. Steps 4 and 5 reuse the Xpos and Ypos set by an earlier step.
		switch(Helpcount)
		{
		case 1:
			HelpHolder.SetActive(false);
			break;
		case 2:
			HelpHolder.SetActive(false);
			HelpNum=2;
			Xpos=-401;
			Ypos=119;
			Invoke("CallAfterDlay",0.5f);
			break;
		case 3:
			
			HelpNum=2;
			Xpos=-383;
			Ypos=107;
			// Shows at once at (0, 0) with the arrow hidden, so the Xpos and Ypos set here do not
			// affect this call.
			ShowHelp(HelpNum,0,0,4);
			break;
		case 4:
			HelpNum=3;
			Invoke("CallAfterDlay",0.5f);
		break;
		case 5:
			HelpNum=4;
			Invoke("CallAfterDlay",0.5f);
			break;
		case 6:
			HelpNum=5;
			Xpos=0;
			Ypos=0;
			Invoke("CallAfterDlay",0.5f);
			break;

		case 7:
			HelpNum=6;
			HelpHolder.SetActive(false);
			break;
		case 8:
			HelpNum=7;
			Invoke("CallAfterDlay",0.5f);
			// The ok button appears only on the last step.
			okBtn.SetActive(true);
			break;

		default:
			break;
		}




	}

	void CallAfterDlay()
	{
		
		// Direction 5 moves the help image itself to (Xpos, Ypos) and leaves the arrow hidden.
		ShowHelp(HelpNum,Xpos,Ypos,5);

	}

	public void gotoEditor()
	{
		AllMenuController_BikeMaster.startwithPage = 2;
		// With HelpMode false, the next Awake does not reset Helpcount and Start does not lock the
		// screen.
		HelpMode = false;

        loading.LoadTheLevel("MainMenu");

		
	}


	public void ShowHelp(int HelpNum,float xpos=0,float ypos=0,int direction=4)
	{
		HelpHolder.SetActive(true);
		// HelpNum is a 1-based index into TutSprite.tutImages: 1 picks the first image, and 0 is
		// out of range.
		Help_images.GetComponent<Image>().sprite=Help_images.GetComponent<TutSprite>().tutImages[HelpNum-1];
		Help_images.SetActive(true);
		Arrow.transform.localPosition=new Vector3(xpos,ypos,0);
		// The arrow is placed and hidden first; only directions 0 to 3 rotate it and show it.
		Arrow.SetActive(false);


		if(direction==5)
		{
			Help_images.transform.localPosition=new Vector3(xpos,ypos,0);
		}

		switch(direction)
		{
		case 0:
			//top

			Arrow.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow.SetActive(true);
			break;
		case 1:
			Arrow.transform.localEulerAngles=new Vector3(0,0,90);
			Arrow.SetActive(true);
			break;
		case 2:
			Arrow.transform.localEulerAngles=new Vector3(0,0,0);
			Arrow.SetActive(true);
			break;
		case 3:
			Arrow.transform.localEulerAngles=new Vector3(0,0,270);
			Arrow.SetActive(true);
			break;
		case 4:
			Arrow.SetActive(false);
			break;
		default:
			break;

		}
	}

	public void Disableallbtns()
	{

		Inventorybtn.GetComponent<Button>().enabled=false;

		Snapbtn.GetComponent<Button>().enabled=false;
		Themebtn.GetComponent<Button>().enabled=false;
		Endpointbtn.GetComponent<Button>().enabled=false;
		Testlevelbtn.GetComponent<Button>().enabled=false;

		foreach(Transform child in Objlistpar.transform)
		{
			if(child.name=="InventoryObj")
			{
				child.GetComponent<Button>().enabled=false;
			}
		}

		// Shows the first image with the arrow at (-579, 72), rotated 180 degrees; the image keeps
		// its place because direction is not 5.
		ShowHelp(1,-579,72,0);

	}

	void Checknow ()
	{
		// Every child of Objlistpar needs a Button: InventoryObj children are enabled and all
		// others disabled.
		foreach(Transform child in Objlistpar.transform)
		{
			if(child.name=="InventoryObj")
			{
				child.GetComponent<Button>().enabled=true;
			}
			else
			{
				child.GetComponent<Button>().enabled=false;
			}
		}

	}
	void Disablescrollbar ()
	{
		Inventorylist.GetComponent<ScrollRect>().enabled=false;
	}

	public void Disableobjbutton ()
	{
		foreach(Transform child in Objlistpar.transform)
		{
			if(child.name=="InventoryObj")
			{
				child.GetComponent<Button>().enabled=false;
			}
		}
		Inventorybtn.GetComponent<Button>().enabled=false;

	}
	public void Enableendpoint ()
	{


		Endpointbtn.GetComponent<Button>().enabled=true;
	}
	public void HideRTController()
	{
						Enableendpoint ();
			}

	public void DisbleStartPoint ()
	{
		Startpointbtn.GetComponent<Button>().enabled=false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
