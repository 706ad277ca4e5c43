using UnityEngine;
using Xunit;

public class DrivingTests : HostTest
{
    [Fact]
    public void LevelStartPlacesCarFinishPedalsAndCameras()
    {
        Switches("incentive_ad");
        Start(3, ("ToLevel", 5));
        Transform car = Find("Car").transform;
        Assert.Equal(At("LevelPoints/Level_5/StartPoint"), car.position);
        Assert.Equal(At("LevelPoints/Level_5/FinishPoint"), At("Cube"));
        Assert.Same(car, Find("ControlUI/Control_Gas").GetComponent<StopCheck>().target);
        Assert.Same(car, Find("ControlUI/Control_Brake").GetComponent<StopCheck>().target);
        Assert.Same(car.GetChild(0), Camera.main.GetComponent<CamSmoothFollow>().target);
        Assert.Same(car.GetChild(1), Camera.main.GetComponent<CamSmoothFollow_2>().target);
        Assert.Same(car.GetChild(0), Camera.main.GetComponent<CamSmoothFollow_3>().target);
        Assert.Equal("5,", PlayerPrefs.GetString("PlayedLevel"));
        Assert.True(Find("GAME_SETTINGS").GetComponent<CarToPoint>().resurgeneButton.interactable);
        Switches(null);
        Start(3, ("MyCar", 2));
        Assert.False(Find("GAME_SETTINGS").GetComponent<CarToPoint>().resurgeneButton.interactable);
        Assert.Same(Find("GAME_SETTINGS").GetComponent<CarToPoint>().Car[2], Find("Car"));
        Assert.Same(Find("Car").transform, Find("ControlUI/Control_Gas").GetComponent<StopCheck>().target);
    }

    [Fact]
    public void GasMovesTheCarBrakeSlowsItTheCameraFollowsAndViewCycles()
    {
        Start(3, ("ToLevel", 1));
        Run("hold ControlUI/Control_Gas", "wait 1", "release ControlUI/Control_Gas");
        Rigidbody body = Find("Car").GetComponent<Rigidbody>();
        float speed = body.velocity.z;
        Assert.True(speed > 15 && At("Car").z > 5);
        Run("hold ControlUI/Control_Brake", "wait 0.5", "release ControlUI/Control_Brake");
        Assert.True(body.velocity.z < speed - 5);
        Assert.True(At("Main Camera").y > 390 && At("Main Camera").z > 0);
        CameraManager views = Camera.main.GetComponent<CameraManager>();
        Run("click ControlUI/View");
        Assert.True(views.Camera_2.enabled && !views.Camera_1.enabled);
        Run("click ControlUI/View", "click ControlUI/View");
        Assert.True(views.Camera_1.enabled && !views.Camera_3.enabled);
    }

    [Fact]
    public void ReachingTheFinishShowsTimeRecordRankAndRewards()
    {
        Start(3, ("ToLevel", 1), ("LevelRecord1", 5));
        Run("hold ControlUI/Control_Gas", "wait 4");
        Assert.Equal("00:03", TextOf("PanelSuccess/Time"));
        Assert.Equal("00:05", TextOf("PanelSuccess/Record"));
        Assert.Equal("100%", TextOf("PanelSuccess/Percent"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelCount"));
        Assert.Equal(3, PlayerPrefs.GetInt("LevelRecord1"));
        Assert.Equal(100, PlayerPrefs.GetInt("MyCoins"));
        Assert.Contains("FinishLevel Level1", Output);
        Run("move Car 0 400 300", "move Car 0 400 100");
        Assert.Equal(100, PlayerPrefs.GetInt("MyCoins"));
        Run("click PanelSuccess/Next");
        Assert.Equal(2, PlayerPrefs.GetInt("ToLevel"));
        Assert.Null(Find("PanelSuccess"));
    }

    [Fact]
    public void FallingOrTwentyCrashesShowTheFailedPanelOnce()
    {
        Start(3, ("ToLevel", 1));
        Run("move Car 0 90 0", "wait 1");
        Assert.NotNull(Find("PanelFailed"));
        Assert.Equal(1, Count("ShowInterstitial end"));
        Assert.Equal(1, Count("FailLevel Level1"));
        Run("click PanelFailed/Retry");
        for (int i = 0; i < 19; i++)
        {
            Run("move Car 0 400 50", "move Car 0 400 0");
        }
        Assert.Equal(1, Find("ControlUI/Life").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Null(Find("PanelFailed"));
        Run("move Car 0 400 50", "move Car 0 400 0");
        Assert.NotNull(Find("PanelFailed"));
    }

    [Fact]
    public void ResurrectionPutsTheCarBackAtRestOncePerWin()
    {
        Switches("incentive_ad");
        Start(3, ("ToLevel", 1));
        Run("hold ControlUI/Control_Gas", "wait 0.5", "release ControlUI/Control_Gas", "move Car 0 400 50", "move Car 0 90 20");
        Run("click PanelFailed/Resurrection", "wait 0.2");
        Assert.Equal(new Vector3(0, 400, 0), At("Car"));
        Assert.Equal(Vector3.zero, Find("Car").GetComponent<Rigidbody>().velocity);
        Assert.Equal(0, PlayerPrefs.GetInt("tempCrash"));
        Assert.Null(Find("PanelFailed"));
        Run("move Car 0 90 0");
        Assert.NotNull(Find("PanelFailed"));
        Run("click PanelFailed/Resurrection");
        Assert.NotNull(Find("PanelFailed"));
    }

    [Fact]
    public void PauseSlowsTimeUntilContinueAndIsIgnoredAfterAFail()
    {
        Start(3, ("ToLevel", 1));
        Run("key Escape");
        Assert.NotNull(Find("PanelBack"));
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Contains("ShowInterstitial pause", Output);
        Run("key Escape");
        Assert.Null(Find("PanelBack"));
        Assert.Equal(1f, Time.timeScale);
        Run("click ControlUI/Pause", "click PanelBack/Continue");
        Assert.Null(Find("PanelBack"));
        Run("move Car 0 90 0", "key Escape");
        Assert.Null(Find("PanelBack"));
    }
}
