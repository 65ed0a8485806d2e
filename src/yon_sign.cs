/*
 * Sets OkManager.sign while a "Player" is inside; on exit, clears it and self-destructs.
 */
using UnityEngine;

public class yon_sign : MonoBehaviour {
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			OkManager.sign = true;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "Player") {
			OkManager.sign = false;
			Destroy(this.gameObject);
		}
	}
}
