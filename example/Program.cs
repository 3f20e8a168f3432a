using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Does the engine's part for the game's scripts: loads the scene, then runs one typed command a line (see README)
// until the input ends or the game quits, and saves PlayerPrefs on leaving.
GameScene.Load();
string line;
while (!Engine.Quitting && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        switch (words[0])
        {
            case "on":
            case "off":
                GameObject.Find(words[1]).SetActive(words[0] == "on");
                break;
            case "key":
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "wait":
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "show":
                Show();
                break;
            default:
                // A purchase is confirmed only by the billing SDK, whose stand-in answers unpaid.
                if (words[1] == "CallBack" || words[1] == "CallBackYou") throw new InvalidOperationException("billing answers unpaid");
                GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? words[2] : null);
                break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("? " + line + ": " + e.Message);
    }
}
PlayerPrefs.Save();

static void Show()
{
    foreach (GameObject go in Engine.Objects)
    {
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Console.WriteLine(go.name + (go.activeSelf ? " on" : " off")
            + (text != null ? " text \"" + text.text + "\"" : "")
            + (image != null ? " image " + (image.enabled ? "on" : "off") + " fill " + image.fillAmount : ""));
    }
    Console.WriteLine("selected: " + EventSystem.current?.currentSelectedGameObject?.name);
}
