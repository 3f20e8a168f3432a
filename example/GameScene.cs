/*
 * Builds the whole scene inside one Engine.Load call, so every object exists and every field the
 * scripts read is assigned before any Awake runs. Add makes a named object holding one component.
 * Panel makes a bare named object in a given active state, and Panels makes numbered ones. Once
 * the build returns, only objects that are active wake; those created inactive get Awake and
 * OnEnable later, when something switches them on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

// The game's scene, built in code as its Inspector wires it: one object per script, named after it, and one
// per panel, button, Text or Image that a script switches, named after the script's field.
public static class GameScene
{
    public static void Load()
    {
        // Inside this lambda Engine.Loading is set, so neither AddComponent nor SetActive wakes a
        // script yet; afterwards active objects wake in the order they were created here.
        Engine.Load(() =>
        {
            Add<EventSystem>("EventSystem");
            UIData uiData = Add<UIData>("UIData");
            uiData.DontDestroyObject = uiData.gameObject;
            uiData.NonageNode = Panel("NonageNode", false);
            uiData.TS = Panel("TS", false);
            uiData.DL = Panel("DL", false);
            uiData.IsLeve = true;
            UIControllerData controllerData = Add<UIControllerData>("UIControllerData");
            controllerData.Obj = Panel("Obj", true);
            // Three active objects named UIAry0, UIAry1 and UIAry2.
            controllerData.UIAry = Panels("UIAry", 3, true);
            // TotalCurrency writes to currencyText in its Awake, so the Text must be assigned
            // here, before the deferred wake; the Text sits on its own object named currencyText,
            // which is how it can be found by name.
            Add<TotalCurrency>("TotalCurrency").currencyText = Add<Text>("currencyText");
            Add<Ace_InGameUiController>("Ace_InGameUiController").missileCountText = Add<Text>("missileCountText");
            PlayerSelection selection = Add<PlayerSelection>("PlayerSelection");
            // Four players in index order, priced 0, 1000, 2000 and 3000.
            selection.AllPlayers = new[] { 0, 1000, 2000, 3000 }.Select(price => new PlayerSelection.Player { price = price }).ToArray();
            selection.selectButtonText = Add<Text>("selectButtonText");
            selection.priceText = Add<Text>("priceText");
            Add<AceSoundManager>("AceSoundManager");

            HBController hb = Add<HBController>("HBController");
            hb.Mask = Panel("Mask", true);
            hb.HB = Panel("HB", false);
            hb.GG = Panel("GG", false);
            hb.GCLB = Panel("GCLB", false);
            hb.DLJL = Panel("DLJL", false);
            hb.TJJB = Panel("TJJB", false);
            // Later screens, which read the channel in Start, wake when shown.
            TJJBController tjjb = Add<TJJBController>("TJJBController", false);
            tjjb.LB = Panel("LB", false);
            // Both controllers hold the same HB object, so either script switching it changes the
            // one panel.
            tjjb.HB = hb.HB;
            Add<AdsController>("AdsController", false);
            Add<ShowIna>("ShowIna", false);
            Add<NT>("NT");
            // CorVideo's own object also carries an Image, so it reports both a script and an
            // image state.
            Add<CorVideo>("CorVideo").gameObject.AddComponent<Image>();

            // The continue screen shows when the player dies; the script sits on the menu it closes.
            WatchVideo watchVideo = Add<WatchVideo>("WatchVideo", false);
            watchVideo.fillmage = Add<Image>("fillmage");
            watchVideo.counter = Add<Text>("counter");
            watchVideo.gameEnd = Panel("gameEnd", false);
            // The menu field points at the WatchVideo object itself, which starts inactive, so the
            // script wakes only when that menu is shown.
            watchVideo.Watchvediomenu = watchVideo.gameObject;
            watchVideo.HUD = Panel("HUD", false);
            Add<BlurOptimized>("BlurOptimized");
            WatchvideotoGetcoins getCoins = Add<WatchvideotoGetcoins>("WatchvideotoGetcoins", false);
            getCoins.AvailableBtn = Panel("AvailableBtn", false);
            getCoins.NotAvailablebtn = Panel("NotAvailablebtn", false);

            dailyBonus bonus = Add<dailyBonus>("dailyBonus");
            bonus.mainMenu = Panel("mainMenu", false);
            bonus.dailerewardmenu = Panel("dailerewardmenu", true);
            // Four active objects, dayLocks0 to dayLocks3.
            bonus.dayLocks = Panels("dayLocks", 4, true);
            Add<setFirstSelectedObject>("setFirstSelectedObject").objectToSelect = Panel("objectToSelect", true);
            starDisplayer stars = Add<starDisplayer>("starDisplayer");
            // Three hidden objects, stars0 to stars2, read against the PlayerPrefs key Level1.
            stars.stars = Panels("stars", 3, false);
            stars.playerPrefs = "Level1";
            Add<MyLeve>("MyLeve", false).Leve = Panel("Leve", false);
            Add<MelranorLoading>("MelranorLoading");
            Add<takeScreenShot>("takeScreenShot");
            Add<CustomTool>("CustomTool");
        });
    }

    /// <summary>
    /// Passing false leaves the holder inactive, so its component is not woken at load and waits
    /// for SetActive(true); outside a load, adding to an active object wakes the component at once.
    /// </summary>
    static T Add<T>(string name, bool active = true) where T : Component, new()
    {
        return Panel(name, active).AddComponent<T>();
    }

    /// <summary>
    /// The constructor registers the object with the engine, which is what makes it findable by
    /// name and part of every frame.
    /// </summary>
    static GameObject Panel(string name, bool active)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(active);
        return panel;
    }

    static GameObject[] Panels(string name, int count, bool active)
    {
        // Names are the prefix plus an index from zero, e.g. stars with count 3 gives stars0,
        // stars1 and stars2; a count of 0 gives an empty array.
        return Enumerable.Range(0, count).Select(i => Panel(name + i, active)).ToArray();
    }
}
