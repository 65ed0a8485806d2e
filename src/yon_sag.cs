/*
 * Sets OkManager.saga_don while a "Player" is inside; on exit, clears it and self-destructs.
 */
using UnityEngine;

public class yon_sag : MonoBehaviour {
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			OkManager.saga_don = true;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "Player") {
			OkManager.saga_don = false;
			Destroy(this.gameObject);
		}
	}
}
