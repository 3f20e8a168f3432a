/*
 * Holds the purchase panels in UIAry and sets itself as the static instance in Awake. Dic maps the
 * keys 6, 10 and 15, which match Shi6, Shi10 and Shi15, to UIAry indices 0, 1 and 2. An entry is
 * removed once the purchase status under id 1, 2 or 3 is set to 1. ShowUI reads those statuses to
 * choose which panel to show, the Shi methods start a HuaWei payment, and onPlayerConfirmation
 * records a purchase and closes every panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIControllerData : MonoBehaviour
{
    public static UIControllerData _Instance;
    // Use this for initialization

    public GameObject Obj;
    public GameObject[] UIAry;
    /// <summary>
    /// Entries are only ever removed. A key that is already gone makes Remove return false, so
    /// ShowUI can safely repeat the removals.
    /// </summary>
    Dictionary<int, int> Dic = new Dictionary<int, int>();
    void Awake ()
    {
        // Other scripts, such as HBController, reach this component through _Instance, so they
        // need this Awake to have run first.
        _Instance = this;
        foreach (var ui in UIAry)
        {
            ui.SetActive(false);
        }

        Dic.Add(6, 0);
        Dic.Add(10, 1);
        Dic.Add(15, 2);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 1) == 1)
            Dic.Remove(6);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 2) == 1)
            Dic.Remove(10);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 3) == 1)
            Dic.Remove(15);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 1) == 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 2) == 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 3) == 1)
        {
            Obj.SetActive(false);
        }
        // Obj is left hidden at the end of Awake whatever the purchase state.
        Obj.SetActive(false);
    }

    void Start ()
    {
        
    }

    public void ShowUI()
    {
        print("kais");
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 1) == 1)
            Dic.Remove(6);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 2) == 1)
            Dic.Remove(10);
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 3) == 1)
            Dic.Remove(15);
        if(PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 1) == 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 2) == 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 3) == 1)
        {
            Obj.SetActive(false);
        }
        // Case with nothing bought: all panels close and one of indices 0 to 2 is picked at
        // random. If any item is bought, the branch below runs instead.
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 1) != 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 2) != 1 && PlayerPrefs.GetInt("Player_Pucharse_status_of_" + 3) != 1)
        {
            foreach (var ui in UIAry)
            {
                ui.SetActive(false);
            }
            Show(0, 3);
        }
        else
        {
            // Each pass hides every panel and then shows one, so only the panel of the last
            // enumerated entry stays visible. When all three are bought, Dic is empty and nothing
            // is shown.
            foreach (var index in Dic.Values)
            {
                print(index);
                foreach (var ui in UIAry)
                {
                    ui.SetActive(false);
                }
                UIAry[index].SetActive(true);
            }
        }
        print("jeis");
        
    }
	void Update ()
    {
		
	}

    public void Fo()
    {
        foreach (var ui in UIAry)
        {
            ui.SetActive(false);
        }
    }

    public void Shi6()
    {
        UIData._Instance.m_payCodeHuaWei = HuawEIItemId.item1;
        UIData._Instance.HuaWeiHandle();
    }
    public void Shi10()
    {
        UIData._Instance.m_payCodeHuaWei = HuawEIItemId.item2;
        UIData._Instance.HuaWeiHandle();
    }
    public void Shi15()
    {
        UIData._Instance.m_payCodeHuaWei = HuawEIItemId.item3;
        UIData._Instance.HuaWeiHandle();
    }

    public void Show(int min,int max)
    {
        // The int overload of Random.Range excludes max, so Show(0, 3) picks index 0, 1 or 2.
        UIAry[UnityEngine.Random.Range(min, max)].SetActive(true);
    }

    /// <summary>
    /// Marks player id as bought and subtracts that player's price from the currency, then updates
    /// the selection texts and closes every panel.
    /// </summary>
    public void onPlayerConfirmation(int id)
    {
        PlayerPrefs.SetInt("Player_Pucharse_status_of_" + id, 1);
        TotalCurrency.Static.SubtractCurrency(PlayerSelection._Instance.AllPlayers[id].price);

        
        if (PlayerPrefs.GetInt("Player_Pucharse_status_of_" + id, 0) == 1)
        {
            PlayerSelection._Instance.selectButtonText.text = "选择";
            PlayerSelection._Instance.priceText.text = "已拥有";
        }
        else
        {
            PlayerSelection._Instance.selectButtonText.text = "购买";

        }

        // Player 0 is always labelled as owned.
        if (id == 0)
        {
            PlayerSelection._Instance.priceText.text = "已拥有";
        }

        foreach (var ui in UIAry)
        {
            ui.SetActive(false);
        }


    }
    /// <summary>
    /// No bounds check, so id must be a valid UIAry index.
    /// </summary>
    public void BuyShowUI(int id)
    {
        UIAry[id].SetActive(true);
    }

    

    public void MoreGame()
    {
        UIData._Instance.MoreGame();
    }

    public void YSZC()
    {
        UIData._Instance.YSZC();
    }
}
