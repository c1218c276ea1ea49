using UnityEngine;

/// <summary>
/// Spins about local Y at speed degrees per second, independent of frame rate.
/// </summary>
public class Obj_Rotate : MonoBehaviour {

	//CHANGE THIS:rotation speed
	public float speed;

	// Update is called once per frame
	void Update () {
		//rotating around Y axis only...
		transform.Rotate (0, speed * Time.deltaTime, 0);
	}
}
