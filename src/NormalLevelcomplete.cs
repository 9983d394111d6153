/*
 * Runs the level-complete screen. On start it resizes and animates the child GUITexture buttons,
 * works out the level, flip, time-bonus and total scores, and adds half the total to the cash
 * saved in PlayerPrefs. Clicks are ignored until Now runs three seconds after Start. After that,
 * Update passes each left click to clickcontrol, which loads a scene for whichever button was hit.
 * OnGUI redraws the score panel every frame at rectangles that LeanTween slides in from
 * off-screen. Scores come from static state in Leveltarget and Motorcycle_Controller, and Start
 * resets some of that state.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class NormalLevelcomplete : MonoBehaviour {

	/// <summary>
	/// Stays false until Now is invoked three seconds after Start, so clicks during the intro
	/// animations do nothing.
	/// </summary>
	bool nowclick = false;
	Font Textfont;
	
	/// <summary>
	/// Screen-space rectangles that LeanTween animates and OnGUI reads each frame to place the
	/// score panel.
	/// </summary>
	LTRect FbGui,LevelboxGui,LevelscoreGui,FlipscoreGui,TimebonusGui,TotalscoreGui;
	private static GameObject publishpopup;
	private GameObject publishpopUp,succespopup,Confirmpopup;
	float w,h;
	Texture2D Quit,Publish,NewlevelscoreGui,Editlevel;
	private static GUIText publishtext;
	static int i;
	private bool TermsAccepted = false;
	private static string NameString = string.Empty;
	private static string EmailString = string.Empty;
	
	private GameObject publishBtn,pclosingBtn;
	private GameObject destination;
	private bool savedtoServer = false;
	private bool publishit = false;
	private float timebonus,cashtoassign;
	
	void Start () {
		Time.timeScale=1;
			
		Textfont = Resources.Load("calibrib") as Font;
		// Every child must carry a GUITexture. Its inset is resized from a 1280x720 reference
		// using values that Guitexscale.buttoncalculations sets, with the origin reset to zero.
		foreach(Transform child in this.transform)
		{
			Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width,
			                               child.GetComponent<GUITexture>().pixelInset.height,1280,720);
			
			child.GetComponent<GUITexture>().pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		w = Screen.width;
		h = Screen.height;
		GetComponent<AudioSource>().Play();
		
		Time.timeScale=1;
		
		nowclick = false;
		// Alpha Animations

		iTween.FadeTo(GameObject.Find("Bg"),iTween.Hash("alpha",0.3, "time",1,"delay",0.3,"easetype","easeOutExpo"));	
		iTween.FadeTo(GameObject.Find("Box"),iTween.Hash("alpha",0.5, "time",1,"delay",0.3,"easetype","easeOutExpo"));	
		
		// After movement animations
		
		iTween.MoveTo(GameObject.Find("Moregames"),iTween.Hash("y",0,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		// Delays are staggered from 1.25 to 2.5 seconds, so elements slide in one group after
		// another.
		iTween.MoveTo(GameObject.Find("Fb"),iTween.Hash("x",0.17,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("y",0,"time",1,"delay",2,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Replay"),iTween.Hash("y",0,"time",0.5f,"delay",2.5,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Coins"),iTween.Hash("y",0.86,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerup"),iTween.Hash("y",0.86,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Home"),iTween.Hash("y",0.86,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Title"),iTween.Hash("y",0.86,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Createnew"),iTween.Hash("y",0.13f,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Cash"),iTween.Hash("y",0.92,"time",1,"delay",2.25,"easetype","easeOutExpo"));
		
		// Font size follows screen width; at 1280 pixels, integer division by 35 gives 36.
		GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize =  Screen.width/35;
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize =  Screen.width/35;
		GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize =  Screen.width/35;
		GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize =  Screen.width/35;
		GameObject.Find("Cash").GetComponent<GUIText>().fontSize =  Screen.width/35;
		
		GameObject.Find("Scorelevel").GetComponent<GUIText>().text = Leveltarget.Scoretoassign.ToString();
		GameObject.Find("Flipsscore").GetComponent<GUIText>().text = (Motorcycle_Controller.score*10).ToString();
		
		// Gives a 3000 bonus when the level's time allowance covers the absolute remaining-seconds
		// value, and 1000 otherwise.
		if(Leveltarget.Timetoassign >= Mathf.Abs(Leveltarget.roundedRestSeconds))
		{
			GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000"; 
			timebonus = 3000f;
		}
		else
		{
			GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
			timebonus = 1000f;
		}
		
		// Sums level score, flips times ten and the bonus read back from its label. For example,
		// 500 + 4*10 + 3000 gives 3540.
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().text = 
			(Leveltarget.Scoretoassign + Motorcycle_Controller.score*10 + int.Parse(GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();
		
		// Integer division halves the total, so 3540 adds 1770 to the stored cash. An odd total
		// drops its half point.
		cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text)/2;
		
		PlayerPrefs.SetInt(gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));
		
		GameObject.Find("Cash").GetComponent<GUIText>().text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		print("scr"+Screen.height/5);
		
		// Zeroes triggercheck.savepos and sets Leveltarget.isreset before any scene change can
		// happen.
		triggercheck.savepos = Vector3.zero;
		Leveltarget.isreset = true;
		
		Invoke("Now",3f);
		
		// Panel rectangles start 1.5 screen widths off either side and slide to their targets over
		// two seconds. Positions and sizes are fractions of width, so the layout keeps its
		// proportions on any screen.
		FbGui = new LTRect(-1.5f*w, w/2.5f, w/7, w/6);
		LeanTween.move(FbGui,new Vector2(0.18f*w,w/2.5f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});	
		
		LevelboxGui = new LTRect(1.5f*w, w/8, w/3, w/2.75f);
		LeanTween.move(LevelboxGui,new Vector2(w/11,w/8),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		
		LevelscoreGui = new LTRect(1.5f*w, w/5.65f, w/3, w/2.75f);
		FlipscoreGui = new LTRect(1.5f*w, w/4.3f, w/3, w/2.75f);
		TimebonusGui = new LTRect(1.5f*w, w/3.5f, w/3, w/2.75f);
		TotalscoreGui = new LTRect(1.5f*w, w/2.9f, w/3, w/2.75f);
		
		LeanTween.move(LevelscoreGui,new Vector2(w/3.5f,w/5.65f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(FlipscoreGui,new Vector2(w/3.5f,w/4.3f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TimebonusGui,new Vector2(w/3.5f,w/3.5f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TotalscoreGui,new Vector2(w/3.5f,w/2.9f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		
		Invoke("adddelay",3f);
		
	}
	
	void adddelay()
	{
		
	}
	
	void  Now()
	{
		nowclick = true;
		
		
	}
	
	
	/// <summary>
	/// Only the press frame of the left button counts, and only once nowclick is set.
	/// </summary>
	void  Update ()
	{
		if(nowclick && Input.GetMouseButtonDown(0))
			clickcontrol(Input.mousePosition);
		
		
		
	}
	
	/// <summary>
	/// Every button rectangle is tested in turn rather than stopping at the first hit, so
	/// overlapping rectangles would each run their branch.
	/// </summary>
	void  clickcontrol( Vector2  pos)
	{
		if(GameObject.Find("Next").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			// Static flag, so code in the Menu scene can still read it after the load.
			Menu_OLD.islevelcomplete = true;

				Application.LoadLevel("Menu");
			
			
		}
		if(GameObject.Find("Home").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			
		}
		
		if(GameObject.Find("Replay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
				
				Leveltarget.isreset = true;
				
				// Rebuilds the level scene name from the static level number, for example LEVEL3.
				Application.LoadLevel("LEVEL"+Menu_OLD.Levelnumber);
			
		}
		
		if(GameObject.Find("Fb").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
		}
		
		if(GameObject.Find("Createnew").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			// Static, so it keeps its value across the Menu load requested just above.
			Menu_OLD.Iscreatenew = true;
		}
	}
	
	
	
	// GUI Button Controls
	
	
	
	void  OnGUI ()
	{
		// A new style is built on each OnGUI call, with the same width-based font size as the
		// GUIText labels.
		GUIStyle style = new GUIStyle();
		style.padding = new RectOffset(0,0,0,0) ;
		style.font = Textfont;
		style.fontSize = Screen.width/35;
		style.normal.textColor = Color.white;
		
		GUI.DrawTexture(LevelboxGui.rect,GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture,ScaleMode.StretchToFill);
		GUI.Label(LevelscoreGui.rect,Leveltarget.Scoretoassign.ToString(),style);
		GUI.Label(FlipscoreGui.rect,(Motorcycle_Controller.score*10).ToString(),style);
		GUI.Label(TimebonusGui.rect,timebonus.ToString(),style);
		// Recomputed every frame from the same sources as the total in Start, but using the float
		// timebonus instead of parsing a label.
		GUI.Label(TotalscoreGui.rect,(Leveltarget.Scoretoassign + Motorcycle_Controller.score*10 + timebonus).ToString(),style);
		
		if(GUI.Button(FbGui.rect,GameObject.Find("Fb").GetComponent<GUITexture>().texture,style))
		{
			
		}
		
	}
}
