using UnityEngine;
using I2.Loc;

public class TestLanguage : MonoBehaviour {

    public LanguageType languageType;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // If both keys go down in the same frame, C wins.
        if (Input.GetKeyDown(KeyCode.C))
        {
            ChangeLanguage(LanguageType.Chinese);
        }
        else if (Input.GetKeyDown(KeyCode.D))
        {
            ChangeLanguage(LanguageType.English);
        }
	}


    /// <summary>
    /// 改变游戏语言
    /// </summary>
    /// <param name="language"></param>
    public void ChangeLanguage(LanguageType language)
    {
        // The enum member name is passed as it stands, so it has to match a language name in the
        // I2 sources.
        LocalizationManager.CurrentLanguage = language.ToString();
    }
}
