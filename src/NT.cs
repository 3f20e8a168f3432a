/*
 * Shows the push ad when the object starts. PlayBtn hides it and Show displays it again.
 */
using UnityEngine;

public class NT : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        UIData._Instance.ShowPushAd();
    }
    public void PlayBtn()
    {
        UIData._Instance.HidePushAd();
    }

    public void Show()
    {
        UIData._Instance.ShowPushAd();
    }

}
