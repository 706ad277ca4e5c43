// Stand-in for the LorroFen ad and analytics SDK (not available here): each call prints one line with its
// name and arguments; no ad is shown. Remote switches come from LORROFEN_SWITCHES (comma-separated).
using System;
using UnityEngine;

public class LorroFenAdManager
{
    public static readonly LorroFenAdManager Instance = new LorroFenAdManager();

    static void Log(string call)
    {
        Debug.Log("LorroFenAdManager." + call);
    }

    public void ShowInterstitial(string place) { Log("ShowInterstitial " + place); }

    public void HideBanner() { Log("HideBanner"); }

    public bool HaveVideo(string place)
    {
        Log("HaveVideo " + place);
        return true;
    }

    // The video is taken as watched at once.
    public void PlayLorroFenVideo(int id, string place, Action<int> done)
    {
        Log("PlayLorroFenVideo " + id + " " + place);
        done(1);
    }

    public bool CanShowSwich(string name)
    {
        bool on = Array.IndexOf((Environment.GetEnvironmentVariable("LORROFEN_SWITCHES") ?? "").Split(','), name) >= 0;
        Log("CanShowSwich " + name + " " + on);
        return on;
    }

    // false only prompts; true quits.
    public void ShowExit(bool exit)
    {
        Log("ShowExit " + exit + (exit ? "" : ": press again to exit"));
        if (exit)
        {
            Application.Quit();
        }
    }

    public void ShowExit()
    {
        Log("ShowExit");
        Application.Quit();
    }

    public void GoToMarket() { Log("GoToMarket"); }

    public void SkipQQ(string qq) { Log("SkipQQ " + qq); }

    public void OpenEmail() { Log("OpenEmail"); }

    public void CallPhone(string phone) { Log("CallPhone " + phone); }

    public void FinishLevel(string level) { Log("FinishLevel " + level); }

    public void FailLevel(string level) { Log("FailLevel " + level); }

    public string GetAppVersionName()
    {
        Log("GetAppVersionName");
        return Application.version;
    }
}
