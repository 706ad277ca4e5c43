using UnityEngine;

public class PlayerData
{
    private const int WinReward = 100;

    private static PlayerData _instance;
    public static PlayerData Instace
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayerData();
            }
            return _instance;
        }
    }

    /// <summary>
    /// The version name shown on the about-us panel.
    /// </summary>
    public static string VersionName
    {
        get { return Application.version; }
    }

    private bool _canResurgence = true;

    /// <summary>
    /// One resurrection until the next win.
    /// </summary>
    public bool CanResurgence
    {
        get { return _canResurgence; }
    }

    public void ResurgenceSuccess()
    {
        _canResurgence = false;
    }

    /// <summary>
    /// The car reached the finish: the win reward, and a resurrection available again.
    /// </summary>
    public void GameWin()
    {
        PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") + WinReward);
        PlayerPrefs.Save();
        _canResurgence = true;
    }
}
