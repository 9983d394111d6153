/*
 * Handles the bike's 2D trigger hits in a level. An object named "BombShape" blows up the bike
 * when either wheel collider touches it and swaps its parent for a FireExplosion prefab from
 * Resources. Any other trigger reacts to "BikeCollisionBody" according to Type: a save point
 * stores the respawn position and turns its lights green, and a star removes its parent and counts
 * toward GameController.starsCollected.
 */
using UnityEngine;
/// <summary>
/// Savepoint trigger and star touch indicator , instanstiating Explode object
/// </summary>
public class BikeTrigger : MonoBehaviour {
	public Renderer savePointLight;
	public Light savePointLight2;
	public GameObject savePointObj;
	public enum triggerType{
		isSavePoint,
		isStar
	};
	public triggerType Type;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{ 
		// TNT Reference to Explode the bike///////////////////////
		if(gameObject.name=="BombShape"){                            
			if(col.gameObject.name == "coll_front_wheel"|| col.gameObject.name == "coll_rear_wheel")      
			{                                                                                      
				RBike.obj.Exploid();   
				GameObject fireExplosionRef;
				fireExplosionRef = Instantiate(Resources.Load("FireExplosion"))as GameObject;
				fireExplosionRef.transform.position = transform.parent.position;
				Destroy(transform.parent.gameObject);
				if(SoundManager.obj){
					SoundManager.obj.PlaySource2Clip(7,0f);
				}
			                                                                                       
			}
			}else if (col.gameObject.name == "BikeCollisionBody"){
				Debug.Log("bike collision...");
				if (Type == triggerType.isSavePoint) {
					// In multiplayer, a non-opponent body only tints the light and stores the
					// multiplayer respawn, then returns. Opponent bodies and single-player hits
					// continue to the code below.
					if (Menu_BikeMaster.IsMultiPlayer && col.tag!="Opponent") {
							savePointLight.material.color = Color.green;
							RBike.obj.SafePointPos_MultiPlayer = transform.position;
							return;
					}
						GameController.startFromSavePoint =  true;
					if(!Menu_BikeMaster.IsMultiPlayer){
						if (GameController.startFromSavePoint) {
							GameController.savepoint = transform.position;
							print("saved point");
						}
					}
						if (savePointObj) {
							savePointObj.GetComponent<Animator>().SetTrigger("SavePoint");
														
						}
						if (savePointLight) {
							// Tested before savePointLight2 is set to green below, so the sound
							// plays only on the first touch.
							if(savePointLight2.color!=Color.green){
							savePointLight.material.color = Color.green;							
							
							if(SoundManager.obj && !Menu_BikeMaster.IsMultiPlayer){
								SoundManager.obj.PlaySource2Clip(6,0f);
							}
							}
						}
						if (savePointLight2) {
							savePointLight2.color = Color.green;
						}
				} else if (Type == triggerType.isStar) {
						// Removes the star's parent so it is counted only from this hit.
						Destroy(transform.parent.gameObject);
					GameController.starsCollected+=1;
				}
			}

		/////////////////////////////////////////////////
 
	}
}
