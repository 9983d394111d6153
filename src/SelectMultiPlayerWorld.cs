using UnityEngine;

/// <summary>
/// Race world page: a race world is entered for its fee, paid from the coins.
/// </summary>
public class SelectMultiPlayerWorld : MonoBehaviour {
	/// <summary>
	/// Entry fee of each race world, from world 3 on.
	/// </summary>
	public static int[] PayToPlay = {500, 2500, 7500};
	public StorePage_BM storePageRef;

	public void Open() {
		gameObject.SetActive (true);
	}

	public void SelectWorld(int world) {
		if (StoreManager.GetCoins () < PayToPlay [world - 3]) {
			storePageRef.Open ();
			return;
		}
		StoreManager.DeductCoins (PayToPlay [world - 3]);
		SelectWorld_BM.selectedWorld = world;
		Menu_BikeMaster.IsMultiPlayer = true;
		loading.LoadTheLevel ("InGameNew");
	}
}
