/*
 * Drives the main menu and the garage. Panel buttons slide panels between three anchor positions
 * with iTween, and mode buttons load the gameplay scenes by build index. Garage buttons change the
 * rims, body colour, glass colour, spoiler, suspension and plate. Each choice is applied at once
 * to scene objects or shared materials and saved to PlayerPrefs under keys such as "jant", "renk",
 * "renkCam", "spoyler", "sus_on", "sus_arka" and "plaka". Start reads the same keys back and
 * replays the matching choice, and Modifiye reads them with the same RGBA tables, so the two must
 * stay in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

  // Important Variables
  public GameObject ana_menu;
  public GameObject modes;
  public GameObject garage;
  public GameObject settings;
  public GameObject loading;

  /// <summary>
  /// These are three anchor positions. Move sends the outgoing panel to konum[0] and the incoming
  /// one to konum[1]. MoveBack brings its first panel to konum[1] and sends its second to konum[2].
  /// </summary>
  public RectTransform [] konum;

  /// <summary>
  /// Holds one frame position per control scheme, and kutu_ is moved onto the chosen entry. Start
  /// indexes kutu directly with the stored "control" value, so there must be an entry for every
  /// value the steering buttons can store (0 to 3).
  /// </summary>
  public RectTransform [] kutu;
  public GameObject kutu_;

  // Social Buttons
  private string face = "https://www.facebook.com/ExampleStudioPage/";
  private string more = "https://play.google.com/store/apps/developer?id=Example+Studio";
  private string tube = "https://www.youtube.com/channel/YOUR_CHANNEL_ID";

  // Jant 
  public GameObject [] j_0;
  public GameObject [] j_1;
  public GameObject [] j_2;
  public GameObject [] j_3;
  public GameObject [] j_4;

  // Spoyler
  public GameObject [] spoyler;

  // Material
  public Material mat;
  public Material mat2;
  public Material mat3;

  // Buttons
  public GameObject Jant_btn;
  public GameObject Renk_btn;
  public GameObject Spoyler_btn;
  public GameObject Cam_btn;
  public GameObject Suspansiyon_btn;
  public GameObject Plaka_btn;

  public Slider slid_left;
  public Slider slid_right;

  public Slider sound;


  public InputField plakaField;
  public TextMesh plakaText;

  // Suspansiyon
  public WheelCollider [] wheelCol;

  // String
  private int jant_str = 0;
  /// <summary>
  /// These hold choices loaded from PlayerPrefs in Start. They are used only to pick which case to
  /// replay.
  /// </summary>
  private int spoyler_str = 0;
  private int renk_str = 0;
  private int camRenk_str = 0;

  // Which Mode Do You Have Selected 
  public static bool checkpoint = false;
  /// <summary>
  /// Static, so the value is still readable after a scene load. In this class only Free sets it,
  /// always to true, and nothing here clears it.
  /// </summary>
  public static bool free = false;

  // Use this for initialization
  void Start () {

      // Set Plate
      plakaText.text = PlayerPrefs.GetString("plaka", "ABC 123");

      // Set Color
      renk_str = PlayerPrefs.GetInt("renk", 0);
      // GetInt without a default returns 0 when the key is missing, which is the same as the
      // explicit default used for "renk".
      camRenk_str = PlayerPrefs.GetInt("renkCam");

      // Set Rim
      jant_str = PlayerPrefs.GetInt("jant", 0);

      // Set Spoiler
      spoyler_str = PlayerPrefs.GetInt("spoyler", 0);

      // Set Suspansion
      slid_left.value = PlayerPrefs.GetFloat("sus_on", 0.15f);
      slid_right.value = PlayerPrefs.GetFloat("sus_arka", 0.15f);

      // Set Sound
      sound.value = PlayerPrefs.GetFloat("sound", 0.5f);

      // Set Control Frame
      iTween.MoveTo(kutu_, iTween.Hash("islocal", true, "position", new Vector3(kutu[PlayerPrefs.GetInt("control", 0)].localPosition.x, kutu[PlayerPrefs.GetInt("control", 0)].localPosition.y, 0), "time", 1.0f));

      // Reset Rim
      ResetJant();
      Debug.Log(sound.value);

        // Set Rim 
      switch (jant_str)
      {
        // Any stored value outside 0 to 4 falls to the default case. SetJant then saves 0, so an
        // out-of-range "jant" entry is replaced by the first rim set.
        case 0:
            SetJant(j_0, 0);
            break;

        case 1:
            SetJant(j_1, 1);
            break;

        case 2:
            SetJant(j_2, 2);
            break;

        case 3:
            SetJant(j_3, 3);
            break;

        case 4:
            SetJant(j_4, 4);
            break;

        default :
            SetJant(j_0, 0);
            break;
      }

       // Set Color
       switch (renk_str)
       {
         // Each case replays the colour set by the matching R_ button, and SetColor rewrites
         // "renk" as it goes. For example, a stored 9 hits the default case, paints both materials
         // (255, 255, 255, 255) and saves 0.
         case 0:
             SetColor(0, mat, 255, 255, 255, 255);
             SetColor(0, mat2, 255, 255, 255, 255);
             break;

         case 1:
             SetColor(1, mat, 50, 50, 50, 255);
             SetColor(1, mat2, 50, 50, 50, 255);
             break;

         case 2:
             SetColor(2, mat, 255, 0, 0, 255);
             SetColor(2, mat2, 255, 0, 0, 255);
             break;

         case 3:
             SetColor(3, mat, 0, 200, 0, 255);
             SetColor(3, mat2, 0, 200, 0, 255);
             break;

        case 4:
             SetColor(4, mat, 0, 120, 200, 255);
             SetColor(4, mat2, 0, 120, 200, 255);
             break;

        case 5:
             SetColor(5, mat, 255, 240, 0, 255);
             SetColor(5, mat2, 255, 240, 0, 255);
             break;

        case 6:
             SetColor(6, mat, 0, 160, 140, 255);
             SetColor(6, mat2, 0, 160, 140, 255);
             break;

         default :
             SetColor(0, mat, 255, 255, 255, 255);
             SetColor(0, mat2, 255, 255, 255, 255);
             break;
       }

       switch (camRenk_str)
       {
         // Glass alphas range from 50 to 150 out of 255, while every body colour uses 255. As with
         // the body, the default case saves 0.
         case 0:
            SetCamColor(0, mat3, 255, 255, 255, 50);
            break;

         case 1:
            SetCamColor(1, mat3, 100, 100, 100, 80);
            break;

         case 2:
            SetCamColor(2, mat3, 0, 0, 0, 150);
            break;

         case 3:
            SetCamColor(3, mat3, 255, 255, 130, 50);
            break;

         case 4:
            SetCamColor(4, mat3, 255, 100, 100, 60);
            break;

         case 5:
            SetCamColor(5, mat3, 90, 75, 255, 60);
            break;

         case 6:
            SetCamColor(6, mat3, 0, 160, 140, 100);
            break;

          default :
            SetCamColor(0, mat3, 255, 255, 255, 50);
            break;
       }

      // Reset Spoiler
       for (int i = 0; i < spoyler.Length; i++) 
       {
         // Every spoiler is hidden first, so after the check below only the stored one can end up
         // visible.
         spoyler[i].SetActive(false);
       }

       // Set Spoiler
       if (spoyler != null && spoyler_str < spoyler.Length)
       {
          spoyler[spoyler_str].SetActive(true);
       }

       // No selected Levels
       Level_Cp.selectedLeveL_cp = -1;
	     // All three level selections are set to -1 each time the menu starts, so an index picked
	     // earlier does not carry into the next mode chosen.
	     Level_Park.selectedLeveL_park = -1;
       Level_Career.selectedLeveL_career = -1;

  }

  // Play Button
  public void Play() {
    Move(ana_menu, modes);
  }

  // Garage Button
  public void Garage() {
    Move(ana_menu, garage);
  }

  // Facebook Button
  public void Facebook() {
    Application.OpenURL(face);
  }

  // Youtube Button
  public void youtube() {
    Application.OpenURL(tube);
  }

  // Settings Button
  public void Settings() {
    Move(ana_menu, settings);
  }

  // Settings Back Button
  public void Settings_back() {
    MoveBack(ana_menu, settings);
  }

  // Quit Button
  public void  Quit() {
    Application.Quit();
  }

  // More Games Button
  public void More() {
    Application.OpenURL(more);
  }

  // Steering Buttons
  public void SteeringLeft() {
    // Each steering button saves its scheme number, which button_ic reads in the driving scene. It
    // also slides kutu_ onto the matching kutu entry over one second.
    PlayerPrefs.SetInt("control", 0);
    iTween.MoveTo(kutu_, iTween.Hash("islocal", true, "position", new Vector3(kutu[0].localPosition.x, kutu[0].localPosition.y, 0), "time", 1.0f));
  }
  public void SteeringRight() {
    PlayerPrefs.SetInt("control", 1);
    iTween.MoveTo(kutu_, iTween.Hash("islocal", true, "position", new Vector3(kutu[1].localPosition.x, kutu[1].localPosition.y, 0), "time", 1.0f));
  }
  public void Ok() {
    PlayerPrefs.SetInt("control", 2);
    iTween.MoveTo(kutu_, iTween.Hash("islocal", true, "position", new Vector3(kutu[2].localPosition.x, kutu[2].localPosition.y, 0), "time", 1.0f));
  }
  public void Tilt() {
    PlayerPrefs.SetInt("control", 3);
    iTween.MoveTo(kutu_, iTween.Hash("islocal", true, "position", new Vector3(kutu[3].localPosition.x, kutu[3].localPosition.y, 0), "time", 1.0f));
  }

  // Sound Slider
  public void Slider_sound() {
    // Only saves the value. button_ic applies it to AudioListener.volume when a driving scene
    // starts.
    PlayerPrefs.SetFloat("sound", sound.value);
  }

  // Plate Input
  public void PlakaField()
  {
    // Saves the typed text, then reads the key straight back to show it on the plate.
    PlayerPrefs.SetString("plaka", plakaField.text);
    plakaText.text = PlayerPrefs.GetString("plaka", "ABC 123");

  }

  // Back Mode Button
  public void Modes_back() {
    MoveBack(ana_menu, modes);
  }

  // Back Garage Button
  public void Garage_back() {
    MoveBack(ana_menu, garage);
  }

  // Free Button
  public void Free() {
    // Shows the loading panel before the synchronous LoadScene. Free loads build index 4, Career
    // 3, Parking 2 and Checkpoint 1.
    loading.SetActive(true);
    free = true;
    SceneManager.LoadScene(4);
  }

  // Career Button
  public void Career() {
    loading.SetActive(true);
    SceneManager.LoadScene(3);
  }

  // Parking Button
  public void Parking() {
    loading.SetActive(true);
    SceneManager.LoadScene(2);
  }

  // Checkpoint Button
  public void Checkpoint() {
    loading.SetActive(true);
    SceneManager.LoadScene(1);
  }

  // Renk Button
  public void Renk() {
    // Garage sub-panels use the same slide, with garage as the panel that moves aside.
    Move(garage, Renk_btn);
  }

  // Renk_back Button
  public void Renk_back() {
    MoveBack(garage, Renk_btn);
  }

  // Jant Button
  public void Jant() {
    Move(garage, Jant_btn);
  }

  // Jant back Button
  public void Jant_back() {
    MoveBack(garage, Jant_btn);
  }

  // Spoyler Button
  public void Spoyler() {
    Move(garage, Spoyler_btn);
  }

  // Spoyler back Button
  public void Spoyler_back() {
    MoveBack(garage, Spoyler_btn);
  }

  // Cam Button
  public void Cam() {
    Move(garage, Cam_btn);
  }

  // Cam Button
  public void Cam_back() {
    MoveBack(garage, Cam_btn);
  }

  // Suspansiyon Button
  public void Suspansiyon() {
    Move(garage, Suspansiyon_btn);
  }

  // Suspansiyon Back Button
  public void Suspansiyon_back() {
    MoveBack(garage, Suspansiyon_btn);
  }

  // Plaka Button
  public void Plaka() {
    Move(garage, Plaka_btn);
  }

  // Plaka Back Button
  public void Plaka_back() {
    MoveBack(garage, Plaka_btn);
  }

  // Renk 0
  public void R_0()
  {
      // Both body materials get the same colour. They are material assets, so the change shows on
      // every renderer that uses them.
      SetColor(0, mat, 255, 255, 255, 255);
      SetColor(0, mat2, 255, 255, 255, 255);
  }

  // Renk 1
  public void R_1()
  {
      SetColor(1, mat, 50, 50, 50, 255);
      SetColor(1, mat2, 50, 50, 50, 255);
  }

  // Renk 2
  public void R_2()
  {
      SetColor(2, mat, 255, 0, 0, 255);
      SetColor(2, mat2, 255, 0, 0, 255);
  }
  // Renk 3
  public void R_3()
  {
      SetColor(3, mat, 0, 200, 0, 255);
      SetColor(3, mat2, 0, 200, 0, 255);
  }
  // Renk 4
  public void R_4()
  {
      SetColor(4, mat, 0, 120, 200, 255);
      SetColor(4, mat2, 0, 120, 200, 255);
  }
  // Renk 5
  public void R_5()
  {
      SetColor(5, mat, 255, 240, 0, 255);
      SetColor(5, mat2, 255, 240, 0, 255);
  }
  // Renk 6
  public void R_6()
  {
      SetColor(6, mat, 0, 160, 140, 255);
      SetColor(6, mat2, 0, 160, 140, 255);
  }

  // Cam 0
  public void Cam_0()
  {
    SetCamColor(0, mat3, 255, 255, 255, 50);
  }

  // Cam 1
  public void Cam_1() {
    SetCamColor(1, mat3, 100, 100, 100, 80);
  }

  // Cam 2
  public void Cam_2() {
    SetCamColor(2, mat3, 0, 0, 0, 150);
  }

  // Cam 3
  public void Cam_3() {
    SetCamColor(3, mat3, 255, 255, 130, 50);
  }

  // Cam 4
  public void Cam_4() {
    SetCamColor(4, mat3, 255, 100, 100, 60);
  }

  // Cam 5
  public void Cam_5() {
    SetCamColor(5, mat3, 90, 75, 255, 60);
  }

  // Cam 6
  public void Cam_6() {
    SetCamColor(6, mat3, 0, 160, 140, 100);
  }

  // Jant 0
  public void J_0()
  {
      // ResetJant hides all five rim sets before the chosen one is shown, so only one set is
      // visible afterwards.
      ResetJant();
      SetJant(j_0, 0);
  }

  // Jant 1
  public void J_1()
  {
      ResetJant();
      SetJant(j_1, 1);
  }

  // Jant 2
  public void J_2()
  {
      ResetJant();
      SetJant(j_2, 2);
  }

  // Jant 3
  public void J_3()
  {
      ResetJant();
      SetJant(j_3, 3);
  }

  // Jant 4
  public void J_4()
  {
      ResetJant();
      SetJant(j_4, 4);
  }

  // Spoyler 0
  public void S_0()
  {
      ResetArray(spoyler);
      // Indexes spoyler directly, so the array needs at least as many entries as the index used;
      // S_4 needs five.
      spoyler[0].SetActive(true);
      PlayerPrefs.SetInt("spoyler", 0);
  }
  // Spoyler 1
  public void S_1()
  {
      ResetArray(spoyler);
      spoyler[1].SetActive(true);
      PlayerPrefs.SetInt("spoyler", 1);
  }
  // Spoyler 2
  public void S_2()
  {
      ResetArray(spoyler);
      spoyler[2].SetActive(true);
      PlayerPrefs.SetInt("spoyler", 2);
  }
  // Spoyler 3
  public void S_3()
  {
      ResetArray(spoyler);
      spoyler[3].SetActive(true);
      PlayerPrefs.SetInt("spoyler", 3);
  }
  // Spoyler 4
  public void S_4()
  {
      ResetArray(spoyler);
      spoyler[4].SetActive(true);
      PlayerPrefs.SetInt("spoyler", 4);
  }

  // Left Slider
  public void Slider_Left()
  {
      // Elements 0 and 1 follow the left slider and are saved under "sus_on". Slider_Right does
      // the same for elements 2 and 3 under "sus_arka". Modifiye uses the same pairing when it
      // loads these values.
      wheelCol[0].suspensionDistance = slid_left.value;
      wheelCol[1].suspensionDistance = slid_left.value;
      PlayerPrefs.SetFloat("sus_on", slid_left.value);
  }

  // Right Slider
  public void Slider_Right()
  {
      wheelCol[2].suspensionDistance = slid_right.value;
      wheelCol[3].suspensionDistance = slid_right.value;
      PlayerPrefs.SetFloat("sus_arka", slid_right.value);
  }

  // Reset Jant
  void ResetJant()
  {
      // Wraps the five arrays in a temporary array so that one loop clears them all. Every array
      // and element must be assigned.
      foreach (GameObject [] j in new [] { j_0, j_1, j_2, j_3, j_4 }) ResetArray(j);
  }

  // Set Array
  void SetJant(GameObject [] j, int i)
  {
      // Saves i, not the array itself, so callers must pass the index that matches the array for
      // Start to restore it.
      for (int k = 0; k < j.Length; k++) 
      {
        j[k].SetActive(true);
      }

      PlayerPrefs.SetInt("jant", i);
  }

  // Reset Array
  void ResetArray(GameObject [] arr)
  {
      for (int i = 0; i < arr.Length; i++) 
      {
        arr[i].SetActive(false);
      }
  }

  // Set Color
  void SetColor(int i, Material mat, byte i1, byte i2, byte i3, byte i4)
  {
      // The material's shader must expose _DiffuseColor for the colour to show.
      mat.SetColor("_DiffuseColor", new Color32(i1, i2, i3, i4));
      PlayerPrefs.SetInt("renk", i);
  }

  /// <summary>
  /// Works like SetColor, but for the glass material: it writes the _Color property and saves to
  /// the "renkCam" key.
  /// </summary>
  void SetCamColor(int i, Material mat, byte i1, byte i2, byte i3, byte i4)
  {
      mat.SetColor("_Color", new Color32(i1, i2, i3, i4));
      PlayerPrefs.SetInt("renkCam", i);
  }

  // Move to Right Animation
  void Move(GameObject left, GameObject center) {
    // Both panels tween in local space over one second with easeInOutExpo. The two MoveTo calls
    // target different objects, so the tweens run together.
    iTween.MoveTo(left, iTween.Hash("islocal", true, "position", new Vector3(konum[0].localPosition.x, konum[0].localPosition.y, 0), "time", 1.0f, "easeType", "easeInOutExpo"));
    iTween.MoveTo(center, iTween.Hash("islocal", true, "position", new Vector3(konum[1].localPosition.x, konum[1].localPosition.y, 0), "time", 1.0f, "easeType", "easeInOutExpo"));
  } // end Move

  // Move to Left Animation
  void MoveBack(GameObject center, GameObject right) {
    iTween.MoveTo(center, iTween.Hash("islocal", true, "position", new Vector3(konum[1].localPosition.x, konum[1].localPosition.y, 0), "time", 1.0f, "easeType", "easeInOutExpo"));
    iTween.MoveTo(right, iTween.Hash("islocal", true, "position", new Vector3(konum[2].localPosition.x, konum[2].localPosition.y, 0), "time", 1.0f, "easeType", "easeInOutExpo"));
  } // end move back
}
