/*
 * Runs a four-day bonus. "AlreadyGivenDayCount" counts claims made so far, and a key named by
 * today's yyyyMMdd date holds "Awarded" once today's coins are paid. Start skips to the main menu
 * after four claims. It also does so when today is already paid, but in that case it still unlocks
 * the current day's panel. Claiming pays 10, 20, 30 or 40 for counts 0 to 3.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class dailyBonus : MonoBehaviour
{
    public GameObject mainMenu;
    public GameObject dailerewardmenu;
    public GameObject[] dayLocks;

    void Start()
    {
       
        if(PlayerPrefs.GetInt("AlreadyGivenDayCount",0) >= 4)
        {
            gotToMainMenu();
            // Returns here because the index at the end of Start would run past four day panels
            // once the count reaches 4.
            return;
        }
        if(PlayerPrefs.GetString(DateTime.Now.ToString("yyyyMMdd"),"")!="")
        {
            gotToMainMenu();
        }

        foreach(GameObject dl in dayLocks)
        {
            dl.SetActive(true);
        }

        // Only the panel at the current count is unlocked. Counts 0 to 3 reach this line, so
        // dayLocks needs at least four entries.
        dayLocks[PlayerPrefs.GetInt("AlreadyGivenDayCount",0)].SetActive(false);
    }

    public void CheckPlayerDaysPlayed()
    {
          Debug.Log(" player played count " + PlayerPrefs.GetInt("AlreadyGivenDayCount",0));
        if(PlayerPrefs.GetInt("AlreadyGivenDayCount",0) == 0)
        {
            giveMoney(10);
        }
        else if(PlayerPrefs.GetInt("AlreadyGivenDayCount",0) == 1)
        {
            giveMoney(20);
        }
        else if(PlayerPrefs.GetInt("AlreadyGivenDayCount",0) == 2)
        {
            giveMoney(30);
        }
        else if(PlayerPrefs.GetInt("AlreadyGivenDayCount",0) == 3)
        {
            giveMoney(40);
        }
        // Example: with a count of 1 and nothing paid today, 20 coins are added, today is marked
        // and the count becomes 2. The count goes up even when giveMoney paid nothing.
        gotToMainMenu();

        PlayerPrefs.SetInt("AlreadyGivenDayCount",PlayerPrefs.GetInt("AlreadyGivenDayCount",0)+1);
    }

    public void gotToMainMenu()
    {
        mainMenu.SetActive(true);
        dailerewardmenu.SetActive(false);
    }

    /// <summary>
    /// All four day buttons run the same method. The stored count picks the reward, not the button
    /// name, and any other name does nothing.
    /// </summary>
    public void OnbuttonClick(string buttonname)
    {
        switch(buttonname)
        {
            case "day1": CheckPlayerDaysPlayed();
            break;
            case "day2": CheckPlayerDaysPlayed();
            break;
            case "day3": CheckPlayerDaysPlayed();
            break;
            case "day4": CheckPlayerDaysPlayed();
            break;
        }
    }

    void giveMoney(int money)
    {
        // Allows at most one payout per calendar day, whatever the claim count.
        if(PlayerPrefs.GetString(DateTime.Now.ToString("yyyyMMdd"),"")=="")
        {
            TotalCurrency.Static.AddCurrency(money);
            PlayerPrefs.SetString(DateTime.Now.ToString("yyyyMMdd"), "Awarded");
        }
    }
}
