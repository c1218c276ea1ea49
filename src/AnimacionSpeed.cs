using UnityEngine;

public class AnimacionSpeed : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		this.GetComponent<Animation>()["Default Take"].speed=2;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
