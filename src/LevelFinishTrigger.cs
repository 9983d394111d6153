/*
 * Reports a level finish when the bike's collision body enters this 2D trigger. isEditor chooses
 * between LevelEditorController and GameController. In editor help mode it advances the tutorial
 * instead of finishing.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour
{

	public bool isEditor;
	void Start ()
	{
		
	}
	void OnTriggerEnter2D (Collider2D colInfo)
	{
		if (isEditor) {
			// Matches by the collider's object name and skips the check once the level is already
			// marked complete, so a finish is reported only once.
			if (colInfo.name == "BikeCollisionBody" && !LevelEditorController.isLevelCompleted) {
				if (Tutorialhelp.Obj && Tutorialhelp.HelpMode) {
					Tutorialhelp.Helpcount ++;
					Tutorialhelp.Obj.Nexthelp ();
				} else {
					LevelEditorController.NotifyLevelComplete (transform.position);
				}
				
			}
		} else if (colInfo.name == "BikeCollisionBody" && !GameController.isLevelCompleted) {
			GameController.NotifyLevelComplete (transform.position);
		}
	}
}
