using UnityEngine;

public class Never_Sleep : MonoBehaviour {
	//script for not sleep during gameplay, even we don't touch for few seconds
	void Start () {
		// Global setting; it stays in force for later scenes too.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

}
