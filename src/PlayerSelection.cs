using System;
using UnityEngine;
using UnityEngine.UI;

// The players on sale, with the texts of the selection screen.
public class PlayerSelection : MonoBehaviour
{
    [Serializable]
    public class Player
    {
        public int price;
    }

    public static PlayerSelection _Instance;
    public Player[] AllPlayers;
    public Text selectButtonText;
    public Text priceText;

    void Awake()
    {
        _Instance = this;
    }
}
