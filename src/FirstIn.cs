/*
 * Startup for the splash scene. It sets Chinese as the current language, replaces all local
 * notifications with two repeating reminders, then loads scene 1 after two seconds.
 */
using UnityEngine;
using System.Collections;

public class FirstIn : MonoBehaviour {
	
	// Use this for initialization
    void Start()
    {
        
        LorroFenAdManager.Instance.GetAppVersionName();

        I2.Loc.LocalizationManager.CurrentLanguage = "Chinese";


        // Cancelling first means each launch schedules the reminders again instead of adding to
        // the ones already set.
        LocalNotificationHelper.CancleAllNotification();

        string _notifyContent;
        if (I2.Loc.LocalizationManager.CurrentLanguage == "Chinese")
        {
            _notifyContent = "快来进行超越极限的驾驶比赛吧！";
        }
        else
        {
            _notifyContent = "Go ahead and go beyond the limit.";
        }
        LocalNotificationHelper.ShowNotificationRepeated("越野达人", _notifyContent, 12, 20, 0, 86400);
         LocalNotificationHelper.ShowNotificationRepeated("越野达人", _notifyContent, 19, 50, 0, 86400);
        


        StartCoroutine(WaitToLoadNextScene());
        
    }

    IEnumerator WaitToLoadNextScene()
    {
        // WaitForSeconds uses scaled time, so this delay lasts two real seconds only while
        // Time.timeScale is 1.
        yield return new WaitForSeconds(2f);

        Application.LoadLevel(1);
    }
}
