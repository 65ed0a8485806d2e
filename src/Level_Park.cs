using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Parking level select (scene 2). A level button keeps its level for level_secimi and opens the game.
/// </summary>
public class Level_Park : MonoBehaviour {

	// -1 is no level
	public static int selectedLeveL_park = -1;

	// Level Button
	public void SelectLevel(int level) {
		selectedLeveL_park = level;
		Yardimci.Parking = true;
		// Free mode is left, or level_secimi would still start it
		Menu.free = false;
		SceneManager.LoadScene(4);
	}
}
