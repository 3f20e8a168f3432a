/*
 * Runs a continue countdown. The fill rises by 0.1 per second, so it is full after about ten
 * seconds, and at that point the game-end screen replaces this menu. The counter text is the fill
 * mapped through Remap from 0..1 onto fromCounter..0. A heartbeat loop starts on enable and stops
 * on disable. ForContinueGame requests a video, and afterWatchedVideo respawns the player, resets
 * missiles to 20, restores the HUD, turns off the blur and hides this menu.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using UnityStandardAssets.ImageEffects;

public class WatchVideo : MonoBehaviour
{
    public Image fillmage;
    public int fromCounter = 20;
    public Text counter;

    public GameObject gameEnd;
    public GameObject Watchvediomenu;
    public GameObject HUD;
    BlurOptimized blurScript;

    void OnEnable(){
        fillmage.fillAmount = 0;
        blurScript = GameObject.FindObjectOfType<BlurOptimized>();
        AceEvents.playloopsounds("HeartBeat",null);
    }

    // Update is called once per frame
    void Update()
    {
        fillmage.fillAmount += .1f * Time.deltaTime;
        counter.text = string.Empty + Mathf.RoundToInt(fillmage.fillAmount.Remap(0,1,fromCounter,0));

        // Image.fillAmount is clamped to the 0..1 range, so repeated additions settle on exactly 1
        // and this equality is eventually met.
        if(fillmage.fillAmount == 1){
              gameEnd.SetActive(true);
              Watchvediomenu.SetActive(false);
        }
    }
    
    public void ForContinueGame(){
        if(AceEvents.playSingleshotsounds != null)
        AceEvents.playSingleshotsounds("Click",null);
        if(AceEvents.showVideo != null)
        AceEvents.showVideo(null,null);}

void OnDisable(){
    AceEvents.stoploopsounds("HeartBeat",null);
}

   

    public void afterWatchedVideo(){
        if(AceEvents.OnPlayerRespawn != null)
            AceEvents.OnPlayerRespawn(null,null);
        Ace_InGameUiController.Static.NumberOfMissiles = 20;
        if(AceEvents.MissileLoad != null)
        AceEvents.MissileLoad(0.01f,null);

        HUD.SetActive(true);

        // Searches again, since the search in OnEnable may have found no BlurOptimized.
        if(blurScript == null)
            blurScript = GameObject.FindObjectOfType<BlurOptimized>();
        blurScript.enabled = false;
        
        gameObject.SetActive(false);
        
 }
}
