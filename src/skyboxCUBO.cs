/*
 * Holds the object's rotation at the set Euler angles every frame, in edit mode as well as play
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class skyboxCUBO : MonoBehaviour {
	public Vector3 rotacion = new Vector3(90, 0, 0);

		// Use this for initialization
		void Start () {
			gameObject.hideFlags = HideFlags.None;

		}

		/// <summary>
		/// Runs after Update, so it overrides any rotation made earlier in the frame.
		/// </summary>
		void LateUpdate () {
			transform.eulerAngles = rotacion;
		}
}
