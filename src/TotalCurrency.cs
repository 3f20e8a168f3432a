/*
 * Keeps the coin total under the PlayerPrefs key TotalCurrency and rewrites currencyText after
 * each change. Coins also arrive through AceEvents.AddCoins while enabled, carried as the sender.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The player's coins, kept in PlayerPrefs and shown in a Text.
public class TotalCurrency : MonoBehaviour
{
    public static TotalCurrency Static;
    public Text currencyText;

    void Awake()
    {
        Static = this;
        ShowCurrency();
    }

    void OnEnable()
    {
        AceEvents.AddCoins += OnAddCoins;
    }

    void OnDisable()
    {
        AceEvents.AddCoins -= OnAddCoins;
    }

    void OnAddCoins(object coins, EventArgs e)
    {
        // The sender must be a boxed int, or the cast throws.
        AddCurrency((int)coins);
    }

    public void AddCurrency(int amount)
    {
        // A missing key reads as 0, so adding 10 on a first launch stores 10.
        PlayerPrefs.SetInt("TotalCurrency", PlayerPrefs.GetInt("TotalCurrency") + amount);
        ShowCurrency();
    }

    public void SubtractCurrency(int amount)
    {
        AddCurrency(-amount);
    }

    void ShowCurrency()
    {
        currencyText.text = PlayerPrefs.GetInt("TotalCurrency").ToString();
    }
}
