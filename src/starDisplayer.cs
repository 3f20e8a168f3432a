/*
 * Activates the first N stars, where N is the int stored under the playerPrefs field plus
 * "_stars". The stars array must hold at least N entries.
 */
using UnityEngine;

public class starDisplayer : MonoBehaviour
{
    public GameObject[] stars;
    public string playerPrefs;

    void Start()
    {
        if(PlayerPrefs.GetInt(playerPrefs+"_stars",0) > 0)
        {
            for(int i= 0; i < PlayerPrefs.GetInt(playerPrefs+"_stars",0);i++ )
            {
                stars[i].SetActive(true);
            }
            
        }
    }
}
