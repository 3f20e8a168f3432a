/*
 * Shows the missile count; Awake publishes this instance in Static and writes the count, so
 * missileCountText must already be set.
 */
using UnityEngine;
using UnityEngine.UI;

// The in-game HUD: the missiles left.
public class Ace_InGameUiController : MonoBehaviour
{
    public static Ace_InGameUiController Static;
    public int NumberOfMissiles;
    public Text missileCountText;

    void Awake()
    {
        Static = this;
        OnMisssileCount();
    }

    public void OnMisssileCount()
    {
        missileCountText.text = NumberOfMissiles.ToString();
    }
}
