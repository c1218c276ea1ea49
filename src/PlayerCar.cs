using UnityEngine;

/// <summary>
/// A racer on the track of waypoints puntos. The human one turns by horizontalS and drives by
/// verticalS (the on-screen controls, through GameManager); the others, and the human one once
/// GameManager hands it over at the finish, drive at speed to the next waypoint. Nothing drives while
/// the countdown runs, but a car placed above the track drops onto it.
/// </summary>
public class PlayerCar : MonoBehaviour {
	public static Vector3[] puntos;
	public static float horizontalS;
	public static float verticalS;
	public bool Human;
	public bool IsGrounded;
	public bool finished;
	public int point;
	public int lap = 1;
	public int position = 1;
	public float speed = 20;
	public float turnSpeed = 90;
	public float fallSpeed = 10;

	public int nextPoint { get { return (point + 1) % puntos.Length; } }

	void Update () {
		Vector3 p = transform.position;
		p.y = System.Math.Max (puntos [point].y, p.y - fallSpeed * Time.deltaTime);
		IsGrounded = p.y <= puntos [point].y;
		transform.position = p;
		if (GameManager.count > 1)
			return;
		if (Human) {
			transform.Rotate (0, horizontalS * turnSpeed * Time.deltaTime, 0);
			transform.position += transform.forward * (verticalS * speed * Time.deltaTime);
		} else {
			transform.LookAt (puntos [nextPoint]);
			transform.position = Vector3.MoveTowards (transform.position, puntos [nextPoint], speed * Time.deltaTime);
		}
		if (finished)
			return;
		position = 1;
		foreach (PlayerCar car in GameManager.cars)
			if (car.IsAheadOf (this))
				position++;
	}

	/// <summary>More laps, else more waypoints, else nearer the next one.</summary>
	bool IsAheadOf (PlayerCar other) {
		if (lap != other.lap)
			return lap > other.lap;
		if (point != other.point)
			return point > other.point;
		return Vector3.Distance (transform.position, puntos [nextPoint]) < Vector3.Distance (other.transform.position, puntos [other.nextPoint]);
	}
}
