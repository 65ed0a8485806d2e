using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	/// <summary>
	/// Loads early so an ad is ready by the time Back is pressed.
	/// </summary>
	void Start () {
		StartAppWrapper.loadAd();
	}

		void Update () {		
		// Check if Back was pressed:
		if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(gameObject.name)) 
			{
			exit();
		}
	}
	
	// called when Back is pressed, but a suitable offer is not found 
	void exit () {
		Application.Quit();
	}	
}
