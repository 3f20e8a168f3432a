/*
 * On enable, raises CheckIfVideoAvailable and then toggles the two buttons from the static
 * isVideoAvailable flag, which this class never sets. ShowVideo plays a click, requests the video
 * and reruns OnEnable, so the buttons reflect the flag after the request.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class WatchvideotoGetcoins: MonoBehaviour {
    public GameObject AvailableBtn;
    public GameObject NotAvailablebtn;
    public int CurrencyCountToAward = 1000;
    public static bool isVideoAvailable = false;
    public void OnEnable(){
        if(AceEvents.CheckIfVideoAvailable != null ) AceEvents.CheckIfVideoAvailable (null,null);

        
        if(isVideoAvailable){

            AvailableBtn.SetActive(true);
            NotAvailablebtn.SetActive(false);
        }

        else{
             AvailableBtn.SetActive(false);
            NotAvailablebtn.SetActive(true);
        }
    }

    public void ShowVideo(){
        if(AceEvents.playSingleshotsounds != null)   
        AceEvents.playSingleshotsounds("Click",null);
        
       if(AceEvents.showVideo != null) AceEvents.showVideo(null,null);
        OnEnable();

    }

}
