/*
 * Pulses an object's scale. Every Interval seconds the target swaps between minScale and maxScale,
 * and Update eases toward the current target.
 */
using UnityEngine;

public class Button_Blink : MonoBehaviour {
	public float Max_Scale;
	Vector3 Target_Scale;
	public Vector3 minScale;
	public Vector3 maxScale;
	public float Interval;
	public float Speed;
	// Use this for initialization
	void Start () {

		Invoke ("Change_Target", Interval);
		Target_Scale = minScale;

	}

	void Change_Target(){
		if (Target_Scale == minScale) {
						Target_Scale = maxScale;
				} else {
						Target_Scale = minScale;
				}

		Invoke ("Change_Target", Interval);
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame covers a fraction Speed*deltaTime of the remaining gap, so the scale slows as
		// it nears the target.
		transform.localScale = Vector3.Lerp (transform.localScale,Target_Scale,Speed*Time.deltaTime);
	}
}
