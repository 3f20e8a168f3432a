/*
 * Asks UIData to show an ad each time this object becomes enabled.
 */
using UnityEngine;

public class ShowIna : MonoBehaviour
{
    public void OnEnable()
    {
        UIData._Instance.ShowAd();
    }
}
