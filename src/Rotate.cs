/*
 * Starts endless iTween loops: a linear rotation about y on this object and, if alt is set, a
 * 0.8-unit ping-pong bob.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

    public GameObject alt;

	// Use this for initialization
	void Start () {
        iTween.RotateBy(gameObject, iTween.Hash("y", 0.5f, "loopType", iTween.LoopType.loop,"easeType", "linear")); 
        if (alt != null) {
            iTween.MoveBy (alt, iTween.Hash ("y", -0.8f, "loopType", "pingPong", "easeType", "linear"));
        }
	} // Start
}
