/*
 * On Awake, writes starting coin and car values the first time it runs. Buttons open the language
 * dialog, load scene index 1 or quit.
 */
using UnityEngine;

public class MainScenceDialog : MonoBehaviour {
    public GameObject LangeuageDialog;

    // Use this for initialization
    void Awake () {
        TheFirstGameIn();
    }
	
	// Update is called once per frame
	void Update () {

	}

    private void TheFirstGameIn()
    {
        // Any value other than 3, including the missing-key default 0, resets the coins and cars.
        if (PlayerPrefs.GetInt("FirstRun") != 3)
        {
            PlayerPrefs.SetInt("FirstRun",3);
            PlayerPrefs.SetInt("MyCoins",0);
            PlayerPrefs.SetInt("Car0",3);
            PlayerPrefs.SetInt("Car1",0);
            PlayerPrefs.SetInt("Car2",0);
            PlayerPrefs.Save();
        }
    }

    public void SettingBtn()
    {
        LangeuageDialog.SetActive(true);
    }
    public void Back()
    {
        Application.LoadLevel(1);
    }
    public void ExitGame()
    {
        Application.Quit();
    }
}
