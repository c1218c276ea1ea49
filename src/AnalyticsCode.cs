using UnityEngine;

public class AnalyticsCode : MonoBehaviour {
	/// <summary>
	/// Inspector choice per scene; this class only stores it.
	/// </summary>
	public enum Scene_Type
	{
		Auto,
		Manual
	}
	public Scene_Type SceneType;
	// Use this for initialization
	void Start () {
	
	}
}
