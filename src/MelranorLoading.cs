using UnityEngine;

using UnityEngine.SceneManagement;

public class MelranorLoading : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // Waits ten seconds, then loads the "Splashscreen" scene by name.
        Invoke("MelranorLoadScene",10);
    }

    // Update is called once per frame
    void Update ()
    {
		
	}

    private void MelranorLoadScene()
    {
        SceneManager.LoadScene("Splashscreen");
    }
}
