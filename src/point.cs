/*
 * Each entry of a "Player" collider raises static point_number and calls the scene's
 * Checkpoint.NextPoint once; next blocks repeats until it exits.
 */
using UnityEngine;

public class point : MonoBehaviour {
	public static int point_number;
	Checkpoint cp;
	bool next;

	void OnEnable() {
		cp = FindObjectOfType<Checkpoint>();
	}

	void Start() {
		point_number = 0;
		cp = FindObjectOfType<Checkpoint>();
		next = true;
	}

	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player" && next) {
			point_number++;
			cp.NextPoint();
			next = false;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "Player")
			next = true;
	}
}
