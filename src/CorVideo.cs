using UnityEngine;
using UnityEngine.UI;

public class CorVideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This is re-checked every frame, so the image is shown exactly while the missile count is
		// zero or below.
		if (Ace_InGameUiController.Static.NumberOfMissiles <= 0)
        {
            gameObject.GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.GetComponent<Image>().enabled = false;
        }
	}
}
