using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Career level select (scene 3). A level button keeps its level for level_secimi and opens the game.
/// </summary>
public class Level_Career : MonoBehaviour {

	// -1 is no level
	public static int selectedLeveL_career = -1;

	// Level Button
	public void SelectLevel(int level) {
		selectedLeveL_career = level;
		Yardimci.Carrier = true;
		// Free mode is left, or level_secimi would still start it
		Menu.free = false;
		SceneManager.LoadScene(4);
	}
}
