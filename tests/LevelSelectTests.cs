/*
 * Drives the level-select scene (scene 2) through the host. Each test seeds save keys with Start,
 * reads UI text and components by path, then issues click, wait and key commands and checks which
 * scene loaded and what was saved. Each test begins from the empty save file HostTest creates, so
 * any key not passed to Start reads as unset.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : HostTest
{
    [Fact]
    public void LevelButtonsShowNumbersRecordsAndDimLockedLevels()
    {
        // LevelCount 2 leaves level 3 locked, and the 75-second record for level 1 must render as
        // 01:15 (75 = 1×60 + 15).
        Start(2, ("LevelCount", 2), ("LevelRecord1", 75));
        // Node10 on Page3 showing 40 fits ten nodes per page counted from page 0: 3×10 + 10 = 40.
        Assert.Equal("40", TextOf("Page3/Node10/Level"));
        Assert.Equal("01:15", TextOf("Page0/Node1/Record"));
        Assert.Equal("--:--", TextOf("Page0/Node2/Record"));
        Assert.Equal(0.3f, Find("Page0/Node3").GetComponent<CanvasGroup>().alpha);
        // Clicking the dimmed third level must leave scene 2 loaded, while level 2 is stored as
        // ToLevel and opens scene 3.
        Run("click Page0/Node3");
        Assert.Equal(2, Application.loadedLevel);
        Run("click Page0/Node2");
        Assert.Equal(2, PlayerPrefs.GetInt("ToLevel"));
        Assert.Contains("HideBanner", Output);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void LevelMenuLocksMarksPlayedAndLoadsWithItsBar()
    {
        PlayerPrefs.SetString("PlayedLevel", "1,");
        // PlayedLevel is a comma-terminated list, so "1," marks only level 1 as played and gives
        // it the entered sprite.
        Start(2, ("LevelCount", 2));
        Assert.Equal("entered", Find("LevelMenu/Level1").GetComponent<Image>().sprite.name);
        Assert.Equal("2", TextOf("LevelMenu/Level2/Text"));
        Assert.Equal("X", TextOf("LevelMenu/Level3/Text"));
        Assert.Equal("locked", Find("LevelMenu/Level3").GetComponent<Image>().sprite.name);
        Assert.False(Find("LevelMenu/Level3").GetComponent<Button>().enabled);
        // The interstitial object is captured before the scene change so that Assert.True, through
        // Unity's bool conversion, can check it was not destroyed by the load.
        GameObject ad = Find("AdmobInterstitial");
        Run("click LevelMenu/Level2");
        Slider bar = Find("LoadingPanel/Bar").GetComponent<Slider>();
        // After nine simulated seconds the bar must sit between 94 and 98, and this menu loads
        // scene 4, not the paged grid's scene 3.
        Run("wait 9");
        Assert.InRange(bar.value, 94, 98);
        Assert.Equal(2, PlayerPrefs.GetInt("ToLevel"));
        Assert.Equal(4, Application.loadedLevel);
        Assert.True(ad);
        // A fresh Start of scene 2 is needed so Escape acts on the menu again and returns to scene
        // 1.
        Start(2);
        Run("key Escape");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PagePointsAreSpacedSeventyApartWithOneMarked()
    {
        Start(2);
        UISlider points = Find("Points").GetComponent<UISlider>();
        // With four points the x positions start at -(4/2)×70 = -140 and step by 70, and only
        // index 2 gets the on sprite.
        points.SetPoints(4);
        points.SetIndex(2);
        Assert.Equal(new[] { -140f, -70f, 0f, 70f }, points.imgPoints.Select(p => p.rectTransform.anchoredPosition3D.x));
        Assert.Equal(new[] { "point_off", "point_off", "point_on", "point_off" }, points.imgPoints.Select(p => p.sprite.name));
    }
}
