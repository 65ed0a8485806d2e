/*
 * Sets OkManager.ileri_git while a "Player" is inside, then clears it and destroys itself on exit.
 */
using UnityEngine;

public class yon_ileri : MonoBehaviour {
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			OkManager.ileri_git = true;
		}
	}

	void OnTriggerExit(Collider col) {
		if (col.tag == "Player") {
			OkManager.ileri_git = false;
			Destroy(this.gameObject);
		}
	}
}
