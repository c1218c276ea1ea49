using UnityEngine;

public class SplashWait : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The splash stays for one second, then build index 1 loads.
		Invoke ("LoadNow", 1f);
	}

	//load the first back(Playscreen);
	void LoadNow(){
		Application.LoadLevel (1);
	}
	

}
