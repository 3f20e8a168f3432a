// Stand-ins for outside Unity packages that no registry serves.

// The blur image effect on the camera: the scripts use only its enabled flag.
namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : UnityEngine.MonoBehaviour { }
}

// The audio package, standing for the sound device: it plays and stops named sounds by printing them.
namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static void PlaySound(string sType)
        {
            UnityEngine.Debug.Log("MasterAudio play " + sType);
        }

        public static void StopAllOfSound(string sType)
        {
            UnityEngine.Debug.Log("MasterAudio stop " + sType);
        }
    }
}

// The analytics SDK: the scripts only import its namespace.
namespace GameAnalyticsSDK
{
    public static class GameAnalytics { }
}
