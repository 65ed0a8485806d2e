using UnityEngine;

/// <summary>
/// Sits on each checkpoint level. When the level is created it sets the round's time and the
/// number of points to pass, before checkpoint_menu.Start reads them; point counts each pass here.
/// </summary>
public class Checkpoint : MonoBehaviour {

	// Seconds for this level's round
	public float sure = 90;

	public static float time = 90;
	public static int cp_point;
	public static int cp_total;

	void Awake () {
		time = sure;
		cp_point = 0;
		cp_total = GetComponentsInChildren<point>().Length;
	}

	public void NextPoint () {
		cp_point++;
	}
}
