/*
 * Exercises the shop and daily-reward screens by sending messages to scene objects and calling
 * UIData callbacks. Each test then reads which offer panels show, label texts, logged payment
 * calls and PlayerPrefs. Purchase state sits in keys such as Player_Pucharse_status_of_N and
 * TotalCurrency. Daily rewards depend on AlreadyGivenDayCount and a key named after today's date,
 * so these are seeded before Start.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    /// <summary>
    /// Names of the shown offer panels, in order, so a test can assert that none or exactly one is
    /// visible.
    /// </summary>
    static string[] OffersShown()
    {
        return new[] { "UIAry0", "UIAry1", "UIAry2" }.Where(Shown).ToArray();
    }

    [Fact]
    public void OffersShowHideAndStartTheHuaweiPayment()
    {
        Start();
        Send("UIControllerData", "ShowUI");
        Assert.Single(OffersShown());
        // Fo hides the offer ShowUI showed. The three Shi messages each log a payment call,
        // numbered 1 to 3.
        Send("UIControllerData", "Fo");
        Assert.Empty(OffersShown());
        Send("UIControllerData", "Shi6");
        Send("UIControllerData", "Shi10");
        Send("UIControllerData", "Shi15");
        string printed = Printed();
        Assert.Contains("dark_payHuaWei(1)", printed);
        Assert.Contains("dark_payHuaWei(2)", printed);
        Assert.Contains("dark_payHuaWei(3)", printed);
        // Five seconds on, no purchase is confirmed, so item 1 stays at 0.
        Engine.Run(5);
        Assert.Equal(0, PlayerPrefs.GetInt("Player_Pucharse_status_of_1"));
    }

    [Fact]
    public void ShowUIShowsAnOfferLeftAndNoneWhenAllAreBought()
    {
        Start();
        // After item 1 is taken the one visible offer must be another panel. After all three are
        // taken, neither an offer nor Obj shows.
        UIData._Instance.CallBackYou("1");
        Assert.Single(OffersShown());
        Assert.NotEqual("UIAry0", OffersShown()[0]);
        UIData._Instance.CallBackYou("2");
        UIData._Instance.CallBackYou("3");
        Assert.Empty(OffersShown());
        Assert.False(Shown("Obj"));
    }

    [Fact]
    public void ConfirmedPurchaseMarksThePlayerBought()
    {
        PlayerPrefs.SetInt("TotalCurrency", 5000);
        Start();
        Send("UIControllerData", "ShowUI");
        // With 5000 currency, confirming item 2 leaves 3000, stores status 1 and switches the
        // item's labels.
        UIData._Instance.CallBack("2");
        Assert.Equal(1, PlayerPrefs.GetInt("Player_Pucharse_status_of_2"));
        Assert.Equal("3000", TextOf("currencyText"));
        Assert.Equal("选择", TextOf("selectButtonText"));
        Assert.Equal("已拥有", TextOf("priceText"));
        Assert.Empty(OffersShown());
        // CallBackWu with "0" brings one offer back.
        Send("UIData", "CallBackWu", "0");
        Assert.Single(OffersShown());
    }

    [Theory]
    [InlineData(0, "10")]
    [InlineData(3, "40")]
    public void DailyBonusIsGivenOnceADay(int daysGiven, string coins)
    {
        // Seeding 0 lets day1 pay 10 coins; seeding 3 lets day4 pay 40. The next lock index wraps
        // modulo 4, so with 3 days given dayLocks0 must show.
        PlayerPrefs.SetInt("AlreadyGivenDayCount", daysGiven);
        Start();
        Engine.Frame(Engine.Step);
        Assert.True(Shown("dailerewardmenu") && !Shown("mainMenu"));
        Assert.False(Shown("dayLocks" + daysGiven));
        Assert.True(Shown("dayLocks" + (daysGiven + 1) % 4));
        Send("dailyBonus", "OnbuttonClick", "day" + (daysGiven + 1));
        Assert.Equal(coins, TextOf("currencyText"));
        Assert.True(Shown("mainMenu") && !Shown("dailerewardmenu"));
        // A second claim leaves the coin text unchanged.
        Send("dailyBonus", "OnbuttonClick", "day2");
        Assert.Equal(coins, TextOf("currencyText"));
    }

    [Theory]
    [InlineData(0, "Awarded")]
    [InlineData(4, "")]
    public void DailyBonusOpensTheMainMenuWhenClaimedTodayOrAfterFourDays(int daysGiven, string today)
    {
        PlayerPrefs.SetInt("AlreadyGivenDayCount", daysGiven);
        // Today's key is the date as yyyyMMdd. "Awarded" marks today as claimed, while 4 days
        // given reaches the main menu even with an empty value.
        PlayerPrefs.SetString(DateTime.Now.ToString("yyyyMMdd"), today);
        Start();
        Engine.Frame(Engine.Step);
        Assert.True(Shown("mainMenu") && !Shown("dailerewardmenu"));
    }

    [Fact]
    public void DailyCountersCountUpWithinADay()
    {
        // Each daily counter returns 1 and then 2, and the two counters count separately.
        PlayerPrefs.SetInt("HeiBao", 5);
        Assert.Equal(1, CustomTest.AddCountByTody());
        Assert.Equal(2, CustomTest.AddCountByTody());
        Assert.Equal(1, CustomTest.AddCountByTodyGCHL());
        Assert.Equal(2, CustomTest.AddCountByTodyGCHL());
    }
}
