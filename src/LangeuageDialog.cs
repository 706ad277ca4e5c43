/*
 * Language dialog: its buttons set the localization manager's current language from the enum name,
 * and the back button hides the dialog.
 */
using UnityEngine;

public class LangeuageDialog :MonoBehaviour {

    public LanguageType languageType;
    /// <summary>
    /// 返回   
    /// </summary>
    public void BackBtn()
    {
        this.gameObject.SetActive(false);
    }


    /// <summary>
    /// 设置语言
    /// </summary>
    /// <param name="language"></param>
    public void ChangeLanguage(LanguageType language)
    {
        // The enum member's name is used as the language name, so each LanguageType value must
        // match a language in the localization data.
        I2.Loc.LocalizationManager.CurrentLanguage = language.ToString();
    }

    public void ChangeChinese()
    {
        ChangeLanguage(LanguageType.Chinese);
    }

    public void ChangeEnglish()
    {
        ChangeLanguage(LanguageType.English);
    }
}
