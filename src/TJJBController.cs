/*
 * Hides the LB offer at start and shows it again every 15 seconds. Buying it adds 10 coins, bumps
 * the HeiBao daily count and starts the item3 payment. HB is hidden when Id is not 3, or, checked
 * every frame, once the day's count reaches 10.
 */
using UnityEngine;

public class TJJBController : MonoBehaviour
{
    public GameObject LB;
    public GameObject HB;
    // Use this for initialization
    void Start ()
    {
        LB.SetActive(false);

        // The first show comes 15 seconds after Start, and it keeps repeating even after LBFo
        // hides the panel.
        InvokeRepeating("ShowLB", 15, 15);
        print("star");

        if(UIData._Instance.Id != 3) HB.SetActive(false);
    }

    // Update is called once per frame
    void Update ()
    {
        if (PlayerPrefs.GetInt("HeiBao") >= 10)
        {
         HB.SetActive(false);
        }
    }

    public void ShowLB()
    {
        LB.SetActive(true);
    }

    public void LBShi()
    {
        AceEvents.AddCoins(10,null);
        CustomTest.AddCountByTody();
        UIData._Instance.m_payCode = ItemId.item3;
        UIData._Instance.mmHandle();
        LB.SetActive(false);
    }

    public void LBFo()
    {
        LB.SetActive(false);
    }
}
