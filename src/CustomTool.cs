/*
 * On Awake, creates a cube and sets its visibility ten times from Timer.LoginEvryDayCounter with a
 * daily cap of five, logging the state before each set. It then zeroes today's count and the count
 * of every recorded day.
 */
using UnityEngine;
using Melranor;

public class CustomTool : MonoBehaviour
{
    // Use this for initialization
    void Awake ()
    {
        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        Timer.MaxCount = 5;
        for (int i = 0; i < 10; i++)
        {
            Debug.Log(string.Format("第<color=yellow> {0} </color>次操作，UI：<color=red> {1} </color>",i,go.activeSelf ? "显示" : "隐藏") );
            go.SetActive(Timer.LoginEvryDayCounter);
        }
        Timer.ResetToday(0);
        Timer.ResetAll(0);
    }
	
}
