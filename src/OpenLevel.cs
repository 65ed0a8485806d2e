/*
 * Loads a scene by name, for UI events that pass a string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenLevel : MonoBehaviour {

	public void openScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}
}
