/*
 * Raises static m_failed on touching a "fail"-tagged trigger; Start resets it.
 */
using UnityEngine;

public class mission_failed : MonoBehaviour {

	public static bool m_failed;
	
	void Start() {
		m_failed = false;
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "fail") {
			m_failed = true;
			Debug.Log("vay keko çarptın");
		}
	}
}
