using UnityEngine;

/// <summary>
/// The steering value that the arrow buttons (ok_kontrol) and tilt write, and checkpoint_menu
/// clears when a round ends.
/// </summary>
public class steer : MonoBehaviour {

	public static float wheelAngle;
}
