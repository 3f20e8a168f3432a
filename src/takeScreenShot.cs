/*
 * When key, G by default, is pressed, saves a screenshot named from the product name, the
 * resolution and a counter stored under "number". The counter is then incremented, so later shots
 * get new names.
 */
using UnityEngine;
using UnityEngine.UI;

public class takeScreenShot : MonoBehaviour
{
    private string resolution;
    public KeyCode key = KeyCode.G;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(key))
        {
            resolution = "" + Screen.width + "X" + Screen.height;
            // A superSize of 1 captures at the screen's own resolution.
            Application.CaptureScreenshot(Application.productName + "_ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png", 1);
            PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
        }

    }
}
