/*
 * Handles clicks by the clicked object's name. playBtn opens the worlds, Ride starts the level,
 * Next_Bike and Prev_Bike cycle the upgrade items, and Wrld_Back returns to the menu and reopens
 * the bike menu. directClick is set first, and every branch except Wrld_Back plays the click
 * sound.
 */
using UnityEngine;

public class OnMouseDowns : MonoBehaviour {

	void OnMouseDown()
	{
		BS_Menu.directClick = true;
		if (gameObject.name == "playBtn") {
			BS_Menu.Obj.ShowWorlds();
			print("SwipeControl.mee.currentValue  "+SwipeControl.mee.currentValue);
			if(SoundManager.obj){
				SoundManager.obj.Buttonclicksound();
			}
		}
		if (gameObject.name == "Ride") {
						UpgradePage_BikeMaster.instance.GotoLevel (gameObject);
			if(SoundManager.obj){
				SoundManager.obj.Buttonclicksound();
			}
				}
		if (gameObject.name == "Next_Bike") {
						UpgradeController_BM.obj.NextItem ();
			if(SoundManager.obj){
				SoundManager.obj.Buttonclicksound();
			}
				}
		if (gameObject.name == "Prev_Bike") {
						UpgradeController_BM.obj.PrevItem ();
			if(SoundManager.obj){
				SoundManager.obj.Buttonclicksound();
			}
				}
		if (gameObject.name == "Wrld_Back") {
			BS_Menu.Obj.ShowMenu();
			LevelSelection.obj.menuScriptRef.Open (0f);
		}}
}
