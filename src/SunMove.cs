/*
 * ActiveOff deactivates the object this component sits on; Start just logs Plus, which always
 * returns 1 + 2 = 3.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SunMove : MonoBehaviour {

    public void ActiveOff()
    {
        gameObject.SetActive(false);
    }

	void Start () 
    {
        Debug.Log(Plus());
	}
    int Plus()
    {
        int a = 1;
        int b = 2;

        return a + b;

    }
}
