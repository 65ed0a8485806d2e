using UnityEngine;

/// <summary>
/// Erases every saved PlayerPrefs key, including settings and progress, in whatever scene this
/// script is placed.
/// </summary>
public class clear_player : MonoBehaviour {

	// Use this for initialization
	void Start () {
        PlayerPrefs.DeleteAll();
	}// Start
	
	// Update is called once per frame
	void Update () {
	
	}// Update
}
