/*
 * Covers the splash scene (0) and the main menu (1). The tests check the timed scene change,
 * first-run save seeding, exit confirmation, the settings dialog, the contact panel behind the
 * kefu switch, the rating dialog, the shop and the car showroom. Platform SDK calls are checked
 * through the lines they print to the captured console. A dialog counts as open or closed by
 * whether Find returns it. Start may be called again inside a test to reload a scene while keeping
 * the save written so far.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void SplashSetsChineseSchedulesTwoRemindersAndOpensTheMenuAfterTwoSeconds()
    {
        Start(0);
        // Waiting 1.9 and then 0.2 seconds brackets the two-second splash delay: still scene 0 at
        // 1.9 s, scene 1 at 2.1 s.
        Run("wait 1.9");
        Assert.Equal(0, Application.loadedLevel);
        Run("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Chinese", LocalizationManager.CurrentLanguage);
        // Requiring cancel >= 0 with strict ordering also forces both reminders to be present:
        // cancel comes first, then noon, then evening, each repeating every 86400 s, one day.
        int cancel = Output.IndexOf("CancleAllNotification"), noon = Output.IndexOf("12:20:00 every 86400 s"), evening = Output.IndexOf("19:50:00 every 86400 s");
        Assert.True(cancel >= 0 && cancel < noon && noon < evening);
    }

    [Fact]
    public void FirstRunSeedsTheSaveAndALaterStartKeepsIt()
    {
        // On an empty save the menu writes Car0 as 3, leaves Car1 at 0 and shows 0 coins.
        Start(1);
        Assert.Equal("0", TextOf("CarUI/Coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("Car0"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car1"));
        // Starting again with MyCoins and Car1 already saved shows the seeding does not overwrite
        // existing values.
        Start(1, ("MyCoins", 500), ("Car1", 3));
        Assert.Equal("500", TextOf("CarUI/Coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("Car1"));
    }

    [Fact]
    public void MenuShowsTheInterstitialExitsOnASecondPressAndStartOpensLevelSelect()
    {
        Start(1);
        Assert.Contains("ShowInterstitial main", Output);
        Assert.Null(Find("GameMenu/AboutUs"));
        // The first Exit click only arms the exit, and the second one quits.
        Run("click GameMenu/Exit");
        Assert.False(Engine.HasQuit);
        Run("click GameMenu/Exit");
        Assert.True(Engine.HasQuit);
        // The switch must be set before Start for the AboutUs button to appear; HostTest clears it
        // for each test.
        Switches("kefu");
        Start(1);
        Assert.NotNull(Find("GameMenu/AboutUs"));
        Run("click GameMenu/Start");
        Assert.Contains("AudioSource.Play Camera", Output);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void SettingsSetTheLanguageAndBackReloadsAndQuitQuits()
    {
        Start(1);
        Run("click GameMenu/Settings", "click LangeuageDialog/English");
        Assert.Equal("English", LocalizationManager.CurrentLanguage);
        Run("click LangeuageDialog/Chinese", "click LangeuageDialog/Back");
        Assert.Equal("Chinese", LocalizationManager.CurrentLanguage);
        Assert.Null(Find("LangeuageDialog"));
        Run("click GameMenu/Settings", "click GameMenu/Back");
        Assert.Null(Find("LangeuageDialog"));
        Run("click GameMenu/Quit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void AboutUsShowsTheVersionAndHandsContactsToTheSdk()
    {
        Switches("kefu");
        Start(1);
        Run("click GameMenu/AboutUs");
        Assert.Equal("1.0.0", TextOf("AboutAsPanel/Version"));
        // Each contact button passes its value to a platform call whose printed line is checked
        // below, and Back then removes the panel.
        Run("click AboutAsPanel/WeChat", "click AboutAsPanel/QQ", "click AboutAsPanel/Email", "click AboutAsPanel/Phone", "click AboutAsPanel/Back");
        Assert.Contains("OpenURL http://jump.example/WeChat/", Output);
        Assert.Contains("SkipQQ 10000000", Output);
        Assert.Contains("OpenEmail", Output);
        Assert.Contains("CallPhone 000000000000", Output);
        Assert.Null(Find("AboutAsPanel"));
    }

    [Fact]
    public void RatingLightsStarsGivesCoinsAndOnlyFourOrFiveReachTheStore()
    {
        Start(1);
        // Star 3 lights icons up to star 3 only. AddCoins grants 200 coins, and submitting with
        // three stars closes the dialog without the store call, saves HaveDiscuss as 1 and removes
        // the Rate button.
        Run("click GameMenu/Rate", "click FiveStarDialog/Star3");
        Assert.NotNull(Find("FiveStarDialog/Star3/Icon"));
        Assert.Null(Find("FiveStarDialog/Star4/Icon"));
        Run("click FiveStarDialog/AddCoins", "click FiveStarDialog/Submit");
        Assert.Equal(200, PlayerPrefs.GetInt("MyCoins"));
        Assert.DoesNotContain("GoToMarket", Output);
        Assert.Null(Find("FiveStarDialog"));
        Assert.Null(Find("GameMenu/Rate"));
        Assert.Equal(1, PlayerPrefs.GetInt("HaveDiscuss"));
        Start(1);
        // The Back button and a direct BackBtn call both close the dialog, and submitting with
        // four stars reaches the store.
        Run("click GameMenu/Rate", "click FiveStarDialog/Back");
        Assert.Null(Find("FiveStarDialog"));
        Run("click GameMenu/Rate");
        FiveStarDialog.instance.BackBtn();
        Assert.Null(Find("FiveStarDialog"));
        Run("click GameMenu/Rate", "click FiveStarDialog/Star4", "click FiveStarDialog/Submit");
        Assert.Contains("GoToMarket", Output);
    }

    [Fact]
    public void ShopOpensAndItsHideButtonClosesIt()
    {
        Start(1);
        Run("click GameMenu/Shop");
        Assert.NotNull(Find("ShopDialog"));
        Run("click ShopDialog/_btnHide");
        Assert.Null(Find("ShopDialog"));
        // Show on the static instance must reopen the dialog after the hide button closed it.
        ShopDialog.instance.Show();
        Assert.NotNull(Find("ShopDialog"));
    }

    [Fact]
    public void ShowroomBrowsesBuysAndStartsWithTheChosenCar()
    {
        Start(1);
        // The showcased car turns by itself, so its rotation changes within a tenth of a second.
        Quaternion before = Find("Cars/Car0").transform.rotation;
        Run("wait 0.1");
        Assert.NotEqual(before, Find("Cars/Car0").transform.rotation);
        // Car1 costs 300 and is locked, so StartGame is disabled; with 0 coins, Buy shows the
        // TiShiPanel notice and disables itself until the notice goes after about a second.
        Run("click CarUI/Right");
        Assert.NotNull(Find("Cars/Car1"));
        Assert.NotNull(Find("CarUI/Left"));
        Assert.Equal("300", TextOf("CarUI/Price"));
        Assert.NotNull(Find("CarUI/Lock"));
        Assert.False(Find("CarUI/StartGame").GetComponent<Button>().interactable);
        Run("click CarUI/Buy");
        Assert.NotNull(Find("CarUI/TiShiPanel"));
        Assert.False(Find("CarUI/Buy").GetComponent<Button>().interactable);
        Run("wait 1.1");
        Assert.Null(Find("CarUI/TiShiPanel"));
        PlayerPrefs.SetInt("MyCoins", 500);
        // With 500 coins the purchase leaves 500 - 300 = 200 and removes the lock; Car1 is the
        // last car, so the Right button disappears.
        Run("click CarUI/Buy");
        Assert.Equal("200", TextOf("CarUI/Coins"));
        Assert.Null(Find("CarUI/Lock"));
        Run("click CarUI/Right");
        Assert.Null(Find("CarUI/Right"));
        // StartGame saves the shown car's index as MyCar and opens level select.
        Run("click CarUI/Left", "click CarUI/StartGame");
        Assert.Equal(1, PlayerPrefs.GetInt("MyCar"));
        Assert.Equal(2, Application.loadedLevel);
    }
}
