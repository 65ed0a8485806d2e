/*
 * Sets static kirmizi when a "Player" collider enters; Start clears it.
 */
using UnityEngine;

public class t_light_red : MonoBehaviour {
	public static bool kirmizi;
	void Start () {
		kirmizi = false;
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			kirmizi = true;
		}
	}
}
