/*
 * Builds the scene for the chosen mode in Awake from static selections: Menu.free, the Level_Cp,
 * Level_Park and Level_Career indices, and the Yardimci flags. It instantiates the matching map
 * and level prefabs at the origin and sets the game managers and spawner for that mode. Branches
 * are tested in order, so free mode wins over any stored index. Each other mode needs a
 * non-negative index and its flag. If nothing matches, nothing spawns and the managers keep their
 * scene state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using StartApp;

namespace EVP
{
	public class level_secimi : MonoBehaviour {

	public GameObject car;
	public GameObject[] lvl_park;
	public GameObject[] lvl_checkpoint;
	public GameObject[] lvl_career;
	public GameObject cp_icon;
	public GameObject addTime;
	public GameObject map_0;
	public GameObject map_1;
	public GameObject map_park;
	public GameObject spawner;

	public GameObject gameManager_cp;
	public GameObject gameManager_park;
	public GameObject gameManager_career;
	public GameObject gameManager_free;
	/// <summary>
	/// r_num picks the free-mode map, 0 or 1 because the int Range upper bound is exclusive; r_num2
	/// then picks a spawn point on that map.
	/// </summary>
	int r_num, r_num2;
	int car_index;

	void Awake()
	{ 

		// Rolled on every Awake, but only read in the free-mode branch.
		r_num = Random.Range (0, 2);

			if (Menu.free) 
			{
				Debug.Log ("4");
				Debug.Log ("Free Mod");
				Instantiate (addTime, new Vector3 (0, 0, 0), Quaternion.identity);

				switch (r_num) 
				{
				case 0:
					 	// Values 0 to 2 give three spawn points on map_0, each with its own
					 	// position and heading; 0 falls through to the final else.
					 	r_num2 = Random.Range (0, 3);
						Instantiate (map_0, new Vector3 (0, 0, 0), Quaternion.identity);
					if (r_num2 == 2) {
						car.transform.position = new Vector3 (-105, 0, 215);                        
						car.transform.rotation = Quaternion.Euler (0, 180, 0);
					} else if (r_num2 == 1) { 
						car.transform.position = new Vector3 (66, 0, 120);                        
						car.transform.rotation = Quaternion.Euler (0, 0, 0);
					} else {												
						car.transform.position = new Vector3 (141, 0, 119);                        
						car.transform.rotation = Quaternion.Euler (0, 45, 0);
					}

					break;
				
				case 1:
						// Values 0 to 3 give four spawn points on map_1.
						r_num2 = Random.Range (0, 4);
						Instantiate (map_1, new Vector3 (0, 0, 0), Quaternion.identity);
					if (r_num2 == 3) {
						
						car.transform.position = new Vector3 (216, 0, 120);                        
						car.transform.rotation = Quaternion.Euler (0, 0, 0);                        
						
					} else if (r_num2 == 2) {
						
						car.transform.position = new Vector3 (65, 0, 141);                        
						car.transform.rotation = Quaternion.Euler (0, -90, 0);						
					}
					else if(r_num2 == 1) {
						
						car.transform.position = new Vector3 (45, 0, 194);                        
						car.transform.rotation = Quaternion.Euler (0, 90, 0);
					}
				 	else{						
						car.transform.position = new Vector3 (60, 0, 141);                        
						car.transform.rotation = Quaternion.Euler (0, -90, 0);						
					}
					break;
				}

				// Only the free-mode manager stays active, and the spawner is switched on.
				gameManager_cp.SetActive (false);
				gameManager_park.SetActive (false);
				gameManager_career.SetActive (false);
				gameManager_free.SetActive (true);	
				spawner.SetActive(true);
			}
			else if (Level_Cp.selectedLeveL_cp >= 0 && Yardimci.Checkpoint) {
				Debug.Log ("1");

				// Even indices use map_1 and odd ones map_0: index 4 gets map_1, index 5 gets
				// map_0. The index must also be below lvl_checkpoint's length.
				if (Level_Cp.selectedLeveL_cp % 2 == 0)
				{
					Instantiate (lvl_checkpoint[Level_Cp.selectedLeveL_cp], new Vector3 (0, 0, 0), Quaternion.identity);
					Instantiate (cp_icon, new Vector3 (0, 0, 0), Quaternion.identity);
					Instantiate (map_1, new Vector3 (0, 0, 0), Quaternion.identity);
				}
				
				else
				{
					Instantiate (lvl_checkpoint[Level_Cp.selectedLeveL_cp], new Vector3 (0, 0, 0), Quaternion.identity);
					Instantiate (cp_icon, new Vector3 (0, 0, 0), Quaternion.identity);
					Instantiate (map_0, new Vector3 (0, 0, 0), Quaternion.identity);
				}
				
				// gameManager_cp is not set here, so it keeps the active state the scene gives it.
				spawner.SetActive(true);
				gameManager_park.SetActive (false);
				gameManager_career.SetActive (false);
				gameManager_free.SetActive (false);
			} 
			else if (Level_Park.selectedLeveL_park >= 0 && Yardimci.Parking) {
				Debug.Log ("2");

				Instantiate (map_park, new Vector3 (0, 0, 0), Quaternion.identity);
				Instantiate (lvl_park[Level_Park.selectedLeveL_park], new Vector3 (0, 0, 0), Quaternion.identity);        

				// Park mode is the only branch that switches the spawner off.
				spawner.SetActive(false);
				gameManager_cp.SetActive (false);
				gameManager_career.SetActive (false);
				gameManager_free.SetActive (false);
			} 
			else if (Level_Career.selectedLeveL_career >= 0 && Yardimci.Carrier) {
				Debug.Log ("3");

				// Same parity rule as checkpoints: an even career index loads map_1, an odd one
				// map_0.
				if (Level_Career.selectedLeveL_career % 2 == 0) {

					Instantiate (lvl_career[Level_Career.selectedLeveL_career], new Vector3 (0, 0, 0), Quaternion.identity);        
					Instantiate (map_1, new Vector3 (0, 0, 0), Quaternion.identity);
				} 

				else {

					Instantiate (lvl_career[Level_Career.selectedLeveL_career], new Vector3 (0, 0, 0), Quaternion.identity);        
					Instantiate (map_0, new Vector3 (0, 0, 0), Quaternion.identity);
				}
				spawner.SetActive(true);
				gameManager_cp.SetActive (false);
				gameManager_park.SetActive (false);
				gameManager_free.SetActive (false);

			}
		}
	}
}
