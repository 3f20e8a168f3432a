/*
 * Makes objectToSelect the current EventSystem selection each time this object is enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class setFirstSelectedObject : MonoBehaviour
{
    public GameObject objectToSelect;

    private void OnEnable(){
        EventSystem.current.SetSelectedGameObject(objectToSelect);
    }
}
