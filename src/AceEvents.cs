using System;

// The game's events; the value travels as the sender. The video requests go to UIData's Android bridge.
public static class AceEvents
{
    public static EventHandler playloopsounds;
    public static EventHandler stoploopsounds;
    public static EventHandler playSingleshotsounds;
    public static EventHandler showVideo = (sender, e) => UIData._Instance.PlayVideo();
    public static EventHandler OnPlayerRespawn;
    public static EventHandler MissileLoad;
    public static EventHandler CheckIfVideoAvailable = (sender, e) => WatchvideotoGetcoins.isVideoAvailable = UIData.s_jo != null;
    public static EventHandler AddCoins;
}
