using UnityEngine;

public class MyLeve : MonoBehaviour
{
    public GameObject Leve;
    // Use this for initialization
    void Start()
    {
        if (UIData._Instance.IsLeve)
        {
            // IsLeve is cleared first, so Leve shows once each time the flag is set.
            UIData._Instance.IsLeve = false;
            Leve.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
