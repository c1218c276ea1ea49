using UnityEngine;

/// <summary>
/// Waypoint mypunto of the track. A car that enters it as its next waypoint has passed it; passing
/// the first waypoint after the last counts a lap.
/// </summary>
public class punto : MonoBehaviour {
	public int mypunto;

	void OnTriggerEnter (Collider other) {
		PlayerCar pc = other.GetComponent<PlayerCar> ();
		if (pc == null || mypunto != pc.nextPoint)
			return;
		if (mypunto == 0)
			pc.lap++;
		pc.point = mypunto;
	}
}
