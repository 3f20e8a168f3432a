/*
 * Runs a chain of popup panels (GG, then GCLB, DLJL and TJJB) and decides when to show ads from
 * UIData._Instance.Id. The static id makes the first Awake in a run different from later ones: the
 * first waits 2.2 seconds and then reveals panels by Id, and after that later Awakes also hide HB,
 * Mask and UIControllerData's Obj at once. Each "shi" handler adds currency, bumps the HeiBao
 * daily counter, sets a pay code and calls mmHandle. Each "fo" handler only advances the chain.
 * Once the day's HeiBao count reaches 10, HB is hidden and an ad is shown unless Id is 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HBController : MonoBehaviour
{
    public GameObject Mask;
    public GameObject HB;
    public GameObject GG;
    public GameObject GCLB;
    public GameObject DLJL;
    public GameObject TJJB;
    /// <summary>
    /// Static, so it lasts across scene reloads for the life of the process. It starts at 1 and is
    /// set to 2 at the end of the first AwakeIE.
    /// </summary>
    private static int id = 1;
    private void Awake()
    {
        if (HBController.id == 2)
        {
            HB.SetActive(false);
            Mask.SetActive(false);
            // Depends on UIControllerData._Instance already being assigned by that component's
            // Awake.
            UIControllerData._Instance.Obj.SetActive(false);
            
        }
        // The coroutine still runs on later visits, so the Id-based panel logic below repeats each
        // time.
        StartCoroutine(AwakeIE());
        
    }
    IEnumerator AwakeIE() {
        yield return new WaitForSeconds(2.2f);
        Mask.SetActive(false);
        if (UIData._Instance.Id == 3)
        {
            HB.SetActive(true);
            GG.SetActive(true);
            // HeiBao is the per-day count kept by CustomTest.AddCountByTody. From the tenth
            // purchase of the day, the panel stays hidden and an ad shows instead.
            if (PlayerPrefs.GetInt("HeiBao") >= 10)
            {
                HB.SetActive(false);
                UIData._Instance.ShowAd();
                print("黑包今日10次了");
                print("弹广告");
            }
            print("黑包");
            
        }
        if (UIData._Instance.Id == 2)
        {
            HB.SetActive(false);
            UIData._Instance.ShowAd();
            print("广告包");
        }
        if (UIData._Instance.Id == 1)
        {
            HB.SetActive(false);
            
            print("白包");
        }
        // Marks the first pass as done, so later Awakes take the early-hide branch.
        HBController.id = 2;

    }
    void Update()
    {

    }

    /// <summary>
    /// Moves from GG to the GCLB panel. It repeats the daily-limit check so that the chain can be
    /// cut short.
    /// </summary>
    public void Next()
    {
        GG.SetActive(false);
        GCLB.SetActive(true);

        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
            HB.SetActive(false);
            if (UIData._Instance.Id != 1)
            {
                UIData._Instance.ShowAd();
                print("广告包");
            }
            
        }
    }
    public void GCLBshi()
    {
        TotalCurrency.Static.AddCurrency(2000);
        // The counter is bumped before the check below, so the purchase that brings the count to
        // 10 hides HB at once.
        CustomTest.AddCountByTody();
        UIData._Instance.m_payCode = ItemId.item1;
        UIData._Instance.mmHandle();
        GCLB.SetActive(false);
        DLJL.SetActive(true);
        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
            HB.SetActive(false);
            if (UIData._Instance.Id != 1)
            {
                UIData._Instance.ShowAd();
                print("广告包");
            }
            
        }
    }
    public void GCLBfo()
    {
        GCLB.SetActive(false);
        DLJL.SetActive(true);
        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
            HB.SetActive(false);
            if (UIData._Instance.Id != 1)
            {
                UIData._Instance.ShowAd();
                print("广告包");
            }
            
        }
    }

    public void DLJLshi()
    {
        TotalCurrency.Static.AddCurrency(1000);
        CustomTest.AddCountByTody();
        UIData._Instance.m_payCode = ItemId.item2;
        UIData._Instance.mmHandle();
        DLJL.SetActive(false);
        TJJB.SetActive(true);
        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
            HB.SetActive(false);
            if (UIData._Instance.Id != 1)
            {
                UIData._Instance.ShowAd();
                print("广告包");
            }
            
        }
    }

    public void DLJLfo()
    {
        DLJL.SetActive(false);
        TJJB.SetActive(true);
        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
            HB.SetActive(false);
            if (UIData._Instance.Id != 1)
            {
                UIData._Instance.ShowAd();
                print("广告包");
            }
            
        }
    }

    /// <summary>
    /// TJJBshi is the last step of the chain. It hides HB whatever the count, and shows an ad for
    /// every Id except 1.
    /// </summary>
    public void TJJBshi ()
    {
        TotalCurrency.Static.AddCurrency(1000);
        CustomTest.AddCountByTody();
        UIData._Instance.m_payCode = ItemId.item3;
        UIData._Instance.mmHandle();
        TJJB.SetActive(false);
        if (UIData._Instance.Id != 1)
        {
            UIData._Instance.ShowAd();
            print("广告包");
        }
        
        HB.SetActive(false);
    }

    public void TJJBfo()
    {
        TJJB.SetActive(false);
        if (UIData._Instance.Id != 1)
        {
            UIData._Instance.ShowAd();
            print("广告包");
        }
        
        HB.SetActive(false);
    }
    
}
