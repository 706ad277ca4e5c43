using UnityEngine;

public class GameManager
{
    public static readonly GameManager instance = new GameManager();

    /// <summary>
    /// The level being played.
    /// </summary>
    public int curLevel
    {
        get { return PlayerPrefs.GetInt("ToLevel"); }
    }

    /// <summary>
    /// Seconds of the current run; the game scene loads anew for each run.
    /// </summary>
    public float runTime
    {
        get { return Time.timeSinceLevelLoad; }
    }

    public string curTimeString
    {
        get { return ToTimeString((int)runTime); }
    }

    public string curLevelRecordString
    {
        get { return GetLevelRecordString(curLevel); }
    }

    /// <summary>
    /// The best time in whole seconds, 0 for none.
    /// </summary>
    public int GetLevelRecord(int level)
    {
        return PlayerPrefs.GetInt("LevelRecord" + level);
    }

    public string GetLevelRecordString(int level)
    {
        int record = GetLevelRecord(level);
        return record == 0 ? "--:--" : ToTimeString(record);
    }

    private static string ToTimeString(int seconds)
    {
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }
}
