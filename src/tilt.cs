/*
 * Steers from device tilt: an acceleration.x of 1 gives wheelAngle -500.
 */
using UnityEngine;

public class tilt : MonoBehaviour {
	void Update () {
		steer.wheelAngle = -Input.acceleration.x * 500;
	}
}
