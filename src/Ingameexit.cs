/*
 * Exit popup for the game scene. Enabling it hides the touch controls, adds the popup to the
 * back-navigation path and freezes time; each close path shows the controls again and restores
 * time. GotoMenu also reports the attempt to GameController as a fail, then clears the fail count.
 */
using UnityEngine;

public class Ingameexit : MonoBehaviour
{

    public static Ingameexit obj;
    GameObject Uicontrolobj;

    void Awake()
    {
        // Hidden at load; it is shown by activating obj.
        obj = this;
        gameObject.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Closeexitpopup()
    {
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(true);
        }
        gameObject.SetActive(false);
        Time.timeScale = 1;
    }

    void OnEnable()
    {

       

        // The controls object is found by its clone name once and cached for the close paths.
        if (Uicontrolobj == null && GameObject.Find("UICamera(Controls)(Clone)"))
        {
            Uicontrolobj = GameObject.Find("UICamera(Controls)(Clone)");
        }

        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(false);
        }


        UpdatePageStatus();
        gameObject.SetActive(true);
        // A timeScale of 0 stops time-based motion while the popup is open; every close path sets
        // it back to 1.
        Time.timeScale = 0;
    }

    public void GotoMenu()
    {
        Closeexitpopup();

        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(false);
        }
        Time.timeScale = 1;
        // Closeexitpopup showed the controls again above, so they are hidden before the fail flow.
        // totalFails is cleared after levelFailed has counted this exit.
        GameController.Instance.levelFailed();
        GameController.totalFails=0;
    }

    public void backClose()
    {
        Closeexitpopup();
    }

    public void Closeexitpopupbtn()
    {
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(true);
        }
        gameObject.SetActive(false);
        Time.timeScale = 1;

        BackNavController.BackNavigationCheck();
    }

    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);

        // checkBack is added on every call. The name is appended with "_" only when the path does
        // not already contain it, so reopening does not repeat it.
        BackNavController.backfunctionEvent += checkBack;

        if (!BackNavController.pageNavigationStr.Contains("" + name))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;

            BackNavController.Instance.Checklist(gameObject);

            Debug.Log(" add this Name " + name);
        }

        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
    }
    void checkBack()
    {
        
    }
}
