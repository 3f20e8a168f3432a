// Stand-ins for Unity's UI, event system and scene manager: only the members the scripts call.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
        public GameObject currentSelectedGameObject;

        void OnEnable()
        {
            current = this;
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // No other scene is built here: the scene asked for is printed.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene " + sceneName);
        }
    }
}
