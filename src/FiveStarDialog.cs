/*
 * Drives a five-star rating dialog. OnPress fills the stars up to the one pressed and stores the
 * choice in TheNum, and SubmitBtn later acts on that stored value. A rating of 4 or 5 calls
 * LorroFenAdManager.Instance.GoToMarket. Every submit hides StarsIcon and StarsDialog and saves a
 * HaveDiscuss flag in PlayerPrefs. AddCoins adds to the same MyCoins key that MainScenceDialog
 * resets on first run.
 */
using UnityEngine;

public class FiveStarDialog : MonoBehaviour 
{
    /// <summary>
    /// Needs at least five icons. The first child of each one is the image that OnPress switches on
    /// or off.
    /// </summary>
    public GameObject[] StarsIcons;

    public GameObject StarsIcon;

    public GameObject StarsDialog;

    /// <summary>
    /// Read by SubmitBtn. A value outside 1-5 makes submit only close the dialog.
    /// </summary>
    public int TheNum;


    private static FiveStarDialog Instance;
    /// <summary>
    /// The true argument lets the lookup also find inactive objects, so this works while the dialog
    /// is hidden. The result is cached in Instance.
    /// </summary>
    public static FiveStarDialog instance
    {
        get
        {
            if (Instance == null)
            {
                Instance = FindObjectOfType<FiveStarDialog>(true);
            }
            return Instance;
        }
    }

    void Awake()
    {
             
    }

    /// <summary>
    /// For n in 1-5, the first n children are shown and the rest hidden: 3 lights icons 0-2 and
    /// clears icons 3-4. Any other num changes no icon but is still stored.
    /// </summary>
    public void OnPress(int num)
    {
        switch(num)
        {
            case 1:
                StarsIcons[0].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[1].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[2].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[3].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[4].transform.GetChild(0).gameObject.SetActive(false);
                break;

            case 2:
                StarsIcons[0].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[1].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[2].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[3].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[4].transform.GetChild(0).gameObject.SetActive(false);
                break;

            case 3:
                StarsIcons[0].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[1].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[2].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[3].transform.GetChild(0).gameObject.SetActive(false);
                StarsIcons[4].transform.GetChild(0).gameObject.SetActive(false);
                break;

            case 4:
                StarsIcons[0].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[1].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[2].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[3].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[4].transform.GetChild(0).gameObject.SetActive(false);
                break;

            case 5:
                StarsIcons[0].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[1].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[2].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[3].transform.GetChild(0).gameObject.SetActive(true);
                StarsIcons[4].transform.GetChild(0).gameObject.SetActive(true);
                break;
        }
        TheNum = num;

    }

    public void AddCoins()
    {
        // The rating is rewarded with 200 coins.
        PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") + 200);
        PlayerPrefs.Save();
    }

    private void SetHaveDiscuss()
    {
        PlayerPrefs.SetInt("HaveDiscuss", 1);
        PlayerPrefs.Save();    
    }

    /// <summary>
    /// Ratings 1-3 only close the dialog. HaveDiscuss is set for every rating, so it records that a
    /// rating was sent, not which one.
    /// </summary>
    public void SubmitBtn()
    {
        switch(TheNum)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                LorroFenAdManager.Instance.GoToMarket();
                break;
            case 5:
                LorroFenAdManager.Instance.GoToMarket();
                break;
        }
        StarsIcon.SetActive(false);
        StarsDialog.SetActive(false);
        SetHaveDiscuss();
    }

    public void BackBtn()
    {
        // Hides only this object and leaves StarsIcon, StarsDialog and HaveDiscuss unchanged.
        this.gameObject.SetActive(false);
    }
}
