/*
 * Sets OkManager.sola_don while a "Player" is inside; on exit, clears it and self-destructs.
 */
using UnityEngine;

public class yon_sol : MonoBehaviour {
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			OkManager.sola_don = true;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "Player") {
			OkManager.sola_don = false;
			Destroy(this.gameObject);
		}
	}
}
