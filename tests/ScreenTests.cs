/*
 * Drives a scene through the SceneTest helpers and checks UI visibility, label text, printed log
 * lines, PlayerPrefs and static counters for the in-game screens. Every test calls Start, and a
 * test seeds PlayerPrefs before Start when the scene must read them on start-up. Results are read
 * through Shown, TextOf and Printed, with a few static fields checked directly.
 */
using System;
using System.IO;
using Melranor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void MissilesComeFromKeyQAndTheVideo()
    {
        Start();
        // One frame step runs before the first check, so the image state is read after an update.
        Engine.Frame(Engine.Step);
        Image videoImage = GameObject.Find("CorVideo").GetComponent<Image>();
        Assert.True(videoImage.enabled);
        // Q is expected to show a missile count of 5. The video call then raises both the static
        // count and the text to 10, and the next frame turns the video image off.
        Engine.Press(KeyCode.Q);
        Assert.Equal("5", TextOf("missileCountText"));
        Send("UIData", "CallVideo");
        Assert.Equal(10, Ace_InGameUiController.Static.NumberOfMissiles);
        Assert.Equal("10", TextOf("missileCountText"));
        Engine.Frame(Engine.Step);
        Assert.False(videoImage.enabled);
    }

    [Fact]
    public void AntiAddictionFollowsTheClockAndSignsIn()
    {
        Start();
        DateTime now = DateTime.Now;
        // Play is allowed only at hour 20 on Friday, Saturday or Sunday. DayOfWeek numbers Sunday
        // 0 and Saturday 6, so ">= Friday" covers Friday and Saturday, and Sunday needs its own
        // test. Example: Saturday 20:15 gives quits false, so timeScale must stay 1; Monday 20:15
        // gives true and timeScale 0.
        bool quits = !(now.Hour == 20 && (now.DayOfWeek >= DayOfWeek.Friday || now.DayOfWeek == DayOfWeek.Sunday));
        Send("UIData", "Nonage");
        Assert.Equal(quits, Shown("NonageNode") && Shown("TS") && !Shown("DL"));
        Assert.Equal(quits ? 0 : 1, Time.timeScale);
        Send("UIData", "DengLu");
        Assert.True(Shown("NonageNode") && !Shown("TS") && Shown("DL"));
        Send("UIData", "DengLuBtn");
        Assert.False(Shown("NonageNode"));
        Assert.Contains("SignIn()", Printed());
        // Quit must put timeScale back to 1 even after Nonage set it to 0.
        Send("UIData", "Quit");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void ContinueScreenCountsDownAndRespawnsAfterTheVideo()
    {
        Start();
        Show("WatchVideo");
        Assert.Contains("MasterAudio play HeartBeat", Printed());
        // Five seconds into the continue screen the counter reads 10. After ForContinueGame,
        // another 5.5 seconds is enough for it to give way to gameEnd and stop the heartbeat.
        Engine.Run(5);
        Assert.Equal("10", TextOf("counter"));
        Send("WatchVideo", "ForContinueGame");
        Assert.Contains("PlayVideo()", Printed());
        Engine.Run(5.5f);
        Assert.True(Shown("gameEnd"));
        Assert.False(Shown("WatchVideo"));
        Assert.Contains("MasterAudio stop HeartBeat", Printed());

        // Reopening the screen and finishing the video instead sets missiles to 20, returns to the
        // HUD and leaves the blur off.
        Show("WatchVideo");
        Send("WatchVideo", "afterWatchedVideo");
        Assert.Equal(20, Ace_InGameUiController.Static.NumberOfMissiles);
        Assert.True(Shown("HUD"));
        Assert.False(GameObject.Find("BlurOptimized").GetComponent<BlurOptimized>().enabled);
        Assert.False(Shown("WatchVideo"));
    }

    [Fact]
    public void VideoForCoinsButtonFollowsAvailability()
    {
        Start();
        Show("WatchvideotoGetcoins");
        Assert.True(Shown("AvailableBtn") && !Shown("NotAvailablebtn"));
        Send("WatchvideotoGetcoins", "ShowVideo");
        Assert.Contains("PlayVideo()", Printed());
        // Clearing s_jo makes the next reopening of the panel show the unavailable button.
        UIData.s_jo = null;
        Show("WatchvideotoGetcoins", false);
        Show("WatchvideotoGetcoins");
        Assert.True(!Shown("AvailableBtn") && Shown("NotAvailablebtn"));
    }

    [Fact]
    public void TimerCountsUsesOfTheDay()
    {
        Start();
        Assert.False(Shown("Cube"));
        // Each of the first MaxCount reads returns true and the next returns false, which leaves
        // TodayCount at MaxCount.
        for (int i = 0; i < Timer.MaxCount; i++) Assert.True(Timer.LoginEvryDayCounter);
        Assert.False(Timer.LoginEvryDayCounter);
        Assert.Equal(Timer.MaxCount, Timer.TodayCount);
        Timer.ResetToday();
        Assert.Equal(0, Timer.TodayCount);
        // After ResetToday the revive counter allows exactly 10 reads before returning false.
        for (int i = 0; i < 10; i++) Assert.True(Timer.EvryDayReLifeCounter);
        Assert.False(Timer.EvryDayReLifeCounter);
        Timer.TodayCount = 3;
        Timer.ResetAll();
        Assert.Equal(0, Timer.TodayCount);
    }

    [Fact]
    public void LoadingOpensTheSplashScreenAfterTenSeconds()
    {
        Start();
        // At 9.5 seconds no scene load is logged; one more second passes the ten-second mark.
        Engine.Run(9.5f);
        Assert.DoesNotContain("LoadScene", Printed());
        Engine.Run(1);
        Assert.Contains("LoadScene Splashscreen", Printed());
    }

    [Fact]
    public void LevelPanelShowsOnce()
    {
        Start();
        Show("MyLeve");
        Engine.Frame(Engine.Step);
        Assert.True(Shown("Leve"));
        // Once the panel has shown, IsLeve is expected to be false.
        Assert.False(UIData._Instance.IsLeve);
    }

    [Fact]
    public void StarsShowAsSaved()
    {
        // Seeded before Start; a value of 2 shows stars0 and stars1 only.
        PlayerPrefs.SetInt("Level1_stars", 2);
        Start();
        Engine.Frame(Engine.Step);
        Assert.True(Shown("stars0") && Shown("stars1") && !Shown("stars2"));
    }

    [Fact]
    public void FirstSelectedObjectIsSelectedWhenEnabled()
    {
        Start();
        Assert.Same(GameObject.Find("objectToSelect"), EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void KeyGSavesNumberedScreenshots()
    {
        Start();
        Engine.Press(KeyCode.G);
        Engine.Press(KeyCode.G);
        // Two presses are expected to write suffixes 0 and 1 in the working directory and leave
        // "number" at 2. The files are deleted so repeated runs do not find them.
        Assert.True(File.Exists("Game_ScreenShot-1280X720-0.png"));
        Assert.True(File.Exists("Game_ScreenShot-1280X720-1.png"));
        Assert.Equal(2, PlayerPrefs.GetInt("number"));
        File.Delete("Game_ScreenShot-1280X720-0.png");
        File.Delete("Game_ScreenShot-1280X720-1.png");
    }
}
