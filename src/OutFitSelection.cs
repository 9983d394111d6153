/*
 * Runs an outfit shop with three categories (helmet, jacket, trouser): it previews a chosen model
 * on the menu character, shows its price and buys it with money kept in PlayerPrefs. Each category
 * keeps its own current index, and itemIndx records which category tab is open so CheckPurchase
 * knows which index and price array to charge. Ownership is stored as string keys such as
 * "helmet3" set to "true". All categories share one pricePatch and one itemPriceTxt, so whichever
 * change method ran last decides what they show.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutFitSelection : MonoBehaviour
{

    public Text totalPrice;
    public GameObject confirmationPopUp;
    /// <summary>
    /// These two arrays are used in parallel: HideAllOutFits reads an outline at each index of
    /// allOutFitsObjects, so the outline array must be at least as long.
    /// </summary>
    public GameObject[] allOutFitsObjects,allOutFitsObjectOutlines;
    /// <summary>
    /// The open category: 0 helmet, 1 jacket, 2 trouser; only CheckCurrentOutfit sets it.
    /// </summary>
    int itemIndx;
    public Text itemPriceTxt;
    public GameObject pricePatch;
    /// <summary>
    /// Each price array is indexed like the matching model array; index 0 shows its price but is
    /// always treated as owned.
    /// </summary>
    public int[] helmetPrice;
    int helmetIndx;
    public int[] jacketPrice;
    int jacketIndx;
    public int[] trouserPrice;
    int trouserIndx;

    // Use this for initialization
    void Start()
    {
        // A missing selection key reads as 0, so the first run previews item 0 in every category.
        // The three calls leave the trouser price showing, and CheckCurrentOutfit(0) then
        // reselects the helmet tab.
        totalPrice.text = PlayerPrefs.GetInt("TotalMoney").ToString();
        ChangeCurrentHelmet(PlayerPrefs.GetInt(GameData.selectedHelmet));
        ChangeCurrentJacket(PlayerPrefs.GetInt(GameData.selectedJacket));
        ChangeCurrentTrouser(PlayerPrefs.GetInt(GameData.selectedTrouser));
        CheckCurrentOutfit(0);
        // Marks the default items as owned. The change methods above special-case index 0, so
        // running them before these writes changes nothing.
        PlayerPrefs.SetString("helmet0", "true");
        PlayerPrefs.SetString("jacket0", "true");
        PlayerPrefs.SetString("trouser0", "true");
    }
    void HideAllOutFits()
    {
        for(int i=0; i<allOutFitsObjects.Length;i++)
        {
            
            allOutFitsObjects[i].SetActive(false);
            allOutFitsObjectOutlines[i].SetActive(false);

        }
    }
    /// <summary>
    /// Values other than 0, 1 and 2 do nothing.
    /// </summary>
    public void CheckCurrentOutfit(int indx)
    {
        if(indx==0)
        {
            HideAllOutFits();
            allOutFitsObjects[indx].SetActive(true);
            allOutFitsObjectOutlines[indx].SetActive(true);
            itemIndx = indx;
            // Re-applies the stored helmet index so the shared price text and patch show this
            // category instead of the last one viewed.
            ChangeCurrentHelmet(helmetIndx);
        }
        if (indx == 1)
        {
            HideAllOutFits();
            allOutFitsObjects[indx].SetActive(true);
            allOutFitsObjectOutlines[indx].SetActive(true);
            itemIndx = indx;
            ChangeCurrentJacket(jacketIndx);
        }
        if (indx == 2)
        {
            HideAllOutFits();
            allOutFitsObjects[indx].SetActive(true);
            allOutFitsObjectOutlines[indx].SetActive(true);
            itemIndx = indx;
            ChangeCurrentTrouser(trouserIndx);
        }
    }
    public void ChangeCurrentHelmet(int indx)
    {
        print("helmet "+PlayerPrefs.GetString("helmet"));
        MenuCharacterOutFit._instance.HideAllHelmets();
        MenuCharacterOutFit._instance.helmetModels[indx].SetActive(true);
        itemPriceTxt.text = helmetPrice[indx].ToString();
        helmetIndx = indx;
        // Index 0 hides the price patch but does not save the selection.
        if(indx==0)
        {
            pricePatch.SetActive(false);
        }
        else if(PlayerPrefs.GetString("helmet"+indx)=="true")
        {
            pricePatch.SetActive(false);
            // Only an owned item becomes the saved selection. For example, if helmet 2 is owned
            // and helmet 4 is previewed unowned, selectedHelmet stays 2.
            PlayerPrefs.SetInt(GameData.selectedHelmet, helmetIndx);
           

        }
        else if(PlayerPrefs.GetString("helmet" + indx) != "true")
        {
            pricePatch.SetActive(true);

        }

    }
    public void ChangeCurrentJacket(int indx)
    {
        print("jacket " + PlayerPrefs.GetString("jacket"));
        MenuCharacterOutFit._instance.HideAllJackets();
        MenuCharacterOutFit._instance.jacketModels[indx].SetActive(true);
        itemPriceTxt.text = jacketPrice[indx].ToString();
        jacketIndx = indx;
        print(indx);
        // Same rules as the helmet: index 0 is free and unsaved, an owned index is saved, and an
        // unowned one shows the price patch.
        if (indx == 0)
        {
            pricePatch.SetActive(false);

        }
        else
        {
            print("+++ "+ "jacket"+indx);
            if (PlayerPrefs.GetString("jacket" + indx) == "true")
            {
                pricePatch.SetActive(false);
                PlayerPrefs.SetInt(GameData.selectedJacket, jacketIndx);
                print("tttt");
            }
            else
            {
                pricePatch.SetActive(true);
                print("ffff");
            }
        }
         

    }
    public void ChangeCurrentTrouser(int indx)
    {
        print("trouser " + PlayerPrefs.GetString("trouser"));
        MenuCharacterOutFit._instance.HideAllTrousers();
        MenuCharacterOutFit._instance.trouserModels[indx].SetActive(true);
        itemPriceTxt.text = trouserPrice[indx].ToString();
        trouserIndx = indx;

        if (indx == 0)
        {
            pricePatch.SetActive(false);

        }
        else if (PlayerPrefs.GetString("trouser" + indx) == "true")
        {
            pricePatch.SetActive(false);
            PlayerPrefs.SetInt(GameData.selectedTrouser, trouserIndx);
        }
        else if (PlayerPrefs.GetString("trouser" + indx) != "true")
        {
            pricePatch.SetActive(true);
        }


    }
    public void DisablePopUp()
    {
        confirmationPopUp.SetActive(false);
    }

    public void EnablePopUp()
    {
        confirmationPopUp.SetActive(true);
    }
    /// <summary>
    /// Only one branch can match, because itemIndx holds a single value. If money is short or the
    /// item is already owned, nothing happens and the popup stays open. For example, with
    /// TotalMoney 500 and jacketPrice[2] = 300, the jacket branch leaves 200, sets "jacket2" and
    /// saves selectedJacket as 2.
    /// </summary>
    public void CheckPurchase()
    {
        if (itemIndx == 0 && PlayerPrefs.GetInt("TotalMoney") >= helmetPrice[helmetIndx] && PlayerPrefs.GetString("helmet"+helmetIndx)!="true")
        {
            print("can buy this helmet");
            DisablePopUp();
            // The balance is read fresh from PlayerPrefs rather than from the displayed text.
            PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - helmetPrice[helmetIndx]);
            PlayerPrefs.SetString("helmet"+ helmetIndx, "true");
            totalPrice.text = PlayerPrefs.GetInt("TotalMoney").ToString();
            PlayerPrefs.SetInt(GameData.selectedHelmet, helmetIndx);
            pricePatch.SetActive(false);
            print("successfully purchased helmet "+ PlayerPrefs.GetString("helmet" + helmetIndx));
        }
        if (itemIndx == 1 && PlayerPrefs.GetInt("TotalMoney") >= jacketPrice[jacketIndx] && PlayerPrefs.GetString("jacket"+jacketIndx) != "true")
        {
            print("can buy this jacket");
            DisablePopUp();
            PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - jacketPrice[jacketIndx]);
            PlayerPrefs.SetString("jacket"+jacketIndx, "true");
            totalPrice.text = PlayerPrefs.GetInt("TotalMoney").ToString();
            PlayerPrefs.SetInt(GameData.selectedJacket, jacketIndx);
            pricePatch.SetActive(false);
            print("successfully purchased jacket " + PlayerPrefs.GetString("jacket"+ jacketIndx));

        }
        // The trouser branch follows the same buy-then-select steps as the other two.
        if (itemIndx == 2 && PlayerPrefs.GetInt("TotalMoney") >= trouserPrice[trouserIndx] && PlayerPrefs.GetString("trouser" + trouserIndx) != "true")
        {
            DisablePopUp();
            PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - trouserPrice[trouserIndx]);
            PlayerPrefs.SetString("trouser"+ trouserIndx,"true");
            totalPrice.text = PlayerPrefs.GetInt("TotalMoney").ToString();
            PlayerPrefs.SetInt(GameData.selectedTrouser, trouserIndx);
            pricePatch.SetActive(false);
            print("successfully purchased trouser "+ PlayerPrefs.GetString("trouser" + trouserIndx));

        }
    }
}
