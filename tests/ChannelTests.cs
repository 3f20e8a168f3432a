/*
 * Launches the scene with chosen AD_SWITCH and DARK_SWITCH values, runs game time in 0.05-second
 * frames and sends messages as buttons would. It then checks the channel id UIData settles on, the
 * calls printed for the Android side, and the gift panels' coins and HeiBao count. Each test
 * starts from empty PlayerPrefs and a fresh engine.
 */
using System;
using UnityEngine;
using Xunit;

public class ChannelTests : SceneTest
{
    [Fact]
    public void ChannelIsReadFromTheAndroidSideTwoSecondsAfterWaking()
    {
        Start(adSwitch: 1, darkSwitch: 1);
        // 1.5 s is 30 frames, short of the read at two seconds, so Id is expected to still be 1;
        // another 20 frames reach 2.5 s.
        Engine.Run(1.5f);
        Assert.Equal(1, UIData._Instance.Id);
        Engine.Run(1);
        Assert.Equal(3, UIData._Instance.Id);
        Assert.Contains("getDarkSwitch()", Printed());
    }

    [Fact]
    public void ConverterMapsTheAdAndDarkSwitchesToTheChannel()
    {
        Start();
        Engine.Run(2.5f);
        // The text "1" is converted to the receiver's parameter type. The expected table is: ad
        // only gives 2, both give 3, dark only keeps 3, and neither gives 1.
        Send("UIData", "SwitchPay", "1");
        Assert.Equal(2, UIData._Instance.Id);
        Send("UIData", "BlackPay", "1");
        Assert.Equal(3, UIData._Instance.Id);
        Send("UIData", "SwitchPay", "0");
        Assert.Equal(3, UIData._Instance.Id);
        Send("UIData", "BlackPay", "0");
        Assert.Equal(1, UIData._Instance.Id);
    }

    [Fact]
    public void FirstStartOfADayClearsHeiBaoAndASecondUIDataDestroysItsOwnHolder()
    {
        // Seeded before the first launch of the day, which is expected to clear HeiBao to 0.
        PlayerPrefs.SetInt("HeiBao", 5);
        Start();
        Assert.Equal(0, PlayerPrefs.GetInt("HeiBao"));
        PlayerPrefs.SetInt("HeiBao", 5);
        // A second Load without a reset keeps the first objects; their scripts are already awake,
        // so only the new UIData wakes. It is expected to leave HeiBao alone and destroy its own
        // holder.
        Engine.Load(() =>
        {
            GameObject second = new GameObject("UIData2");
            second.AddComponent<UIData>().DontDestroyObject = second;
        });
        Assert.Equal(5, PlayerPrefs.GetInt("HeiBao"));
        Assert.Null(GameObject.Find("UIData2"));
        Assert.True(Shown("UIData"));
    }

    [Fact]
    public void AdsAndLinksReachTheAndroidSide()
    {
        Start(adSwitch: 1);
        Engine.Run(2.5f);
        Assert.Contains("内推", Printed());
        Show("AdsController");
        // Show runs Awake and OnEnable at once, but Start waits for the next frame, hence one step
        // here; ShowIna's call is expected without a frame.
        Engine.Frame(Engine.Step);
        Assert.Contains("TableScreenAd()", Printed());
        Show("ShowIna");
        Assert.Contains("TableScreenAd()", Printed());
        Send("NT", "PlayBtn");
        Assert.Contains("TableScreenAd()", Printed());
        Send("UIControllerData", "MoreGame");
        Send("UIControllerData", "YSZC");
        string printed = Printed();
        Assert.Contains("MoreGame()", printed);
        Assert.Contains("YSZC()", printed);
    }

    [Fact]
    public void BlackPackGiftChainGivesCoinsAndPays()
    {
        Start(darkSwitch: 1);
        Engine.Run(2.5f);
        Assert.True(Shown("HB") && Shown("GG") && !Shown("Mask"));
        // Each shi button is expected to add coins and print dark_pay with the gift's number 1, 2,
        // then 3: 2000 for the first gift, then 1000 for each of the others.
        Send("HBController", "Next");
        Assert.True(Shown("GCLB") && !Shown("GG"));
        Send("HBController", "GCLBshi");
        Assert.Equal("2000", TextOf("currencyText"));
        Assert.Equal(1, PlayerPrefs.GetInt("HeiBao"));
        Assert.Contains("dark_pay(1)", Printed());
        Assert.True(Shown("DLJL") && !Shown("GCLB"));
        Send("HBController", "DLJLshi");
        Assert.Equal("3000", TextOf("currencyText"));
        Assert.Contains("dark_pay(2)", Printed());
        Assert.True(Shown("TJJB") && !Shown("DLJL"));
        Send("HBController", "TJJBshi");
        Assert.Equal("4000", TextOf("currencyText"));
        Assert.Contains("dark_pay(3)", Printed());
        Assert.False(Shown("TJJB") || Shown("HB"));
    }

    [Fact]
    public void GiftChainFoButtonsMoveOnWithoutCoins()
    {
        Start(darkSwitch: 1);
        Engine.Run(2.5f);
        Send("HBController", "Next");
        // The fo buttons only move on to the next panel.
        Send("HBController", "GCLBfo");
        Assert.True(Shown("DLJL"));
        Send("HBController", "DLJLfo");
        Assert.True(Shown("TJJB"));
        Send("HBController", "TJJBfo");
        Assert.False(Shown("TJJB") || Shown("HB"));
        Assert.Equal("0", TextOf("currencyText"));
        Assert.DoesNotContain("dark_pay", Printed());
    }

    [Fact]
    public void HeiBaoAtTenHidesTheGift()
    {
        Start(darkSwitch: 1);
        PlayerPrefs.SetInt("HeiBao", 10);
        Engine.Run(2.5f);
        Assert.False(Shown("HB"));

        // With today's key set, GCLBshi is expected to raise HeiBao from 9 to 10, and reaching 10
        // to hide HB.
        PlayerPrefs.SetInt(DateTime.Today.ToString(), 1);
        PlayerPrefs.SetInt("HeiBao", 9);
        Show("HB");
        Send("HBController", "GCLBshi");
        Assert.Equal(10, PlayerPrefs.GetInt("HeiBao"));
        Assert.False(Shown("HB"));
    }

    [Fact]
    public void TimedGiftShowsEveryFifteenSeconds()
    {
        Start(darkSwitch: 1);
        Engine.Run(2.5f);
        // TJJBController is created inactive and wakes here; 15.5 s is 310 frames, covering the
        // first 15-second timer, and the next 300 frames cover the second.
        Show("TJJBController");
        Engine.Run(15.5f);
        Assert.True(Shown("LB"));
        Send("TJJBController", "LBShi");
        Assert.Equal("10", TextOf("currencyText"));
        Assert.Equal(1, PlayerPrefs.GetInt("HeiBao"));
        Assert.Contains("dark_pay(3)", Printed());
        Assert.False(Shown("LB"));
        Engine.Run(15);
        Assert.True(Shown("LB"));
        Send("TJJBController", "LBFo");
        Assert.False(Shown("LB"));
    }
}
