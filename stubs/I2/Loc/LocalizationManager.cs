// Stand-in for I2 Localization's manager (not available here): holds the current language and prints each change.
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        static string currentLanguage;

        public static string CurrentLanguage
        {
            get { return currentLanguage; }
            set
            {
                currentLanguage = value;
                Debug.Log("LocalizationManager.CurrentLanguage " + value);
            }
        }
    }
}
