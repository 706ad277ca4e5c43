// Stand-in for the LorroFen SDK's analytics level names (not available here).
using UnityEngine;

public static class LorroFenUmengId
{
    // The level being played.
    public static string CurLevelId
    {
        get { return "Level" + PlayerPrefs.GetInt("ToLevel"); }
    }
}
