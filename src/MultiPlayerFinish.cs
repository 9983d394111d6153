/*
 * Shows the end-of-match panel for a multiplayer race. Open records the result and activates the
 * panel, so OnEnable plays the intro tweens and enlarges the winner's portrait. On a win it pays
 * out twice the world's entry fee and counts the payout up on screen over two seconds. Coin totals
 * are read from and written to StoreManager. The fee comes from SelectMultiPlayerWorld.PayToPlay
 * at index SelectWorld_BM.selectedWorld minus 3, and the prize, count-up and rematch checks all
 * use that same lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiPlayerFinish : MonoBehaviour
{
    public StorePage_BM storePageRef;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;

    public Text PlayerText;
    public Text OpponentText;
    public Text CoinsText;
    public GameObject Prize;
    public GameObject[] CoinRef;
    public Transform coinFin;

    public Image Player;
    public Image Opponent;

    public Text YourName;
    public Text OpponentName;

    public static MultiPlayerFinish Instance;
    /// <summary>
    /// Vertical offset for the objectsType1 slide-in: each object starts this far above its
    /// position and moves down to it.
    /// </summary>
    float val = 1000;

    public bool IsWinner;
    public Button RematchButton;

    Text prizeText;

    void Awake()
    {
        Instance = this;
    }

	void Start () 
    {
        
	}

    void OnEnable()
    {
        // IsWinner is read here, so Open must set it before activating the object. The winner's
        // portrait frame is scaled to 1.2 and the other is reset to 1.
        if (IsWinner)
        {
            Player.transform.parent.localScale = Vector3.one * 1.2f;
            Opponent.transform.parent.localScale = Vector3.one;
        }
        else
        {
            Opponent.transform.parent.localScale = Vector3.one * 1.2f;
            Player.transform.parent.localScale = Vector3.one;
        }
        foreach (GameObject obj in objectsType1)
        {
            // Stopping first discards any tween left from a previous opening, so repeated opens
            // don't stack animations.
            iTween.Stop(obj);
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", .5f, "delay", .5f));
        }
        // Staggers the pop-in: the first object starts at 0.2 s, the second at 0.3 s and the third
        // at 0.4 s.
        float delay = .2f;
        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", .4f, "delay", delay));
            delay += .1f;
        }
        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
        }
        // This shows the balance before any prize, because OnEnable runs inside SetActive, before
        // Open calls AddPrize.
        CoinsText.text = StoreManager.GetCoins() + string.Empty;
    }

    void OnDisable()
    {
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open(bool isWin)
    {
        IsWinner = isWin;
        gameObject.SetActive(true);
        if (isWin)
        {
            AddPrize();
            PlayerText.text = "Winner";
            OpponentText.text = "Lost";
        }
        else
        {
            PlayerText.text = "Lost";
            OpponentText.text = "Winner";
        }
        Invoke("CallRunActions", 1f);
    }

    void CallRunActions()
    {
    }

    void AddPrize()
    {
        // The prize is saved in full before the animation starts; for example, a fee of 100 adds
        // 200.
        StoreManager.AddCoins((SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]) * 2);
        CoinsText.text = StoreManager.GetCoins().ToString();
        Prize.SetActive(true);
        prizeText = Prize.GetComponentInChildren<Text>();
        prizeText.text = ((SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]) * 2).ToString();
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", (SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]) * 2, "onupdate", "UpdateCoinsText", "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "CoinsAnimFinish"));
    }

    void UpdateCoinsText(int val)
    {
        prizeText.text = val.ToString();
        // Shows the saved total minus the prize plus the tweened value, so the balance appears to
        // climb from its old value. With 1200 saved after a 200 prize, val 50 shows 1050.
        CoinsText.text = (StoreManager.GetCoins() - ((SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]) * 2) + val).ToString();
    }

    void CoinsAnimFinish()
    {
        // Snaps both texts to their final values when the two-second tween completes.
        prizeText.text = ((SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]) * 2).ToString();
        CoinsText.text = StoreManager.GetCoins().ToString();
    }

    public void Home()
    {
        AllMenuController_BikeMaster.startwithPage = 3;
        loading.LoadTheLevel("MainMenu");
    }

    public void Rematch()
    {
        int coins = StoreManager.GetCoins();
        // The balance is compared against one entry fee, not the doubled prize. The button is
        // disabled afterwards whether or not the store opened.
        if (coins < SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3])
        {
            storePageRef.Open();
        }
        RematchButton.interactable = false;
    }

    public void GotRematchRequest()
    {
        int coins = StoreManager.GetCoins();
        if (coins < SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3])
        {
            storePageRef.Open();
        }
    }

    public void OpenStore()
    {
        storePageRef.Open();
    }
}
