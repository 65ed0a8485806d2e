using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Checkpoint level select (scene 1). A level button keeps its level for level_secimi and opens the game.
/// </summary>
public class Level_Cp : MonoBehaviour {

	// -1 is no level
	public static int selectedLeveL_cp = -1;

	// Level Button
	public void SelectLevel(int level) {
		selectedLeveL_cp = level;
		Yardimci.Checkpoint = true;
		// Free mode is left, or level_secimi would still start it
		Menu.free = false;
		SceneManager.LoadScene(4);
	}
}
