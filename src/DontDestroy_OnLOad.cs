using UnityEngine;

public class DontDestroy_OnLOad : MonoBehaviour {
	//script for don't destroy on load.
	void Start () {
		// Keeps this object alive across later scene loads.
		DontDestroyOnLoad (gameObject);
	}

}
