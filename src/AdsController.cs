using UnityEngine;

/// <summary>
/// This will Control your Adbutton and Show ad  
/// </summary>
public class AdsController : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // Only when UIData's Id is 2 does this scene show an ad on start.
        if (UIData._Instance.Id == 2)
        {
            UIData._Instance.ShowAd();
            print("弹广告");
        }
        
    }
}
