/*
 * Applies the garage choices saved in PlayerPrefs to a car in a play scene: plate text, suspension
 * distance, spoiler, rim set, body colour on two materials and glass colour on a third. Its keys
 * and RGBA tables match the ones the menu writes, so a value picked in the garage gives the same
 * look here. It only reads PlayerPrefs, and all of its work happens once in Start.
 */
using UnityEngine;

  public class Modifiye : MonoBehaviour {

    // Plaka
    public TextMesh plaka;

    // Suspansion
    public WheelCollider [] wc;

    // Spoyler
    public GameObject [] spoyler;

    // Jant
    public GameObject [] j_0;
    public GameObject [] j_1;
    public GameObject [] j_2;
    public GameObject [] j_3;
    public GameObject [] j_4;

    // Materials
    public Material mat;
    public Material mat2;
    public Material mat3;

    // String
    int jant_str = 0;
    int spoyler_str = 0;
    int renk_str = 0;
    int camRenk_str = 0;

    // Use this for initialization
    void Start () {

        // Plaka
        plaka.text = PlayerPrefs.GetString("plaka", "ABC 123");

        // Suspansiyon
        if (wc != null && wc.Length == 4)
        {
            wc[0].suspensionDistance = PlayerPrefs.GetFloat("sus_on", 0.15f);
            wc[1].suspensionDistance = PlayerPrefs.GetFloat("sus_on", 0.15f);
            wc[2].suspensionDistance = PlayerPrefs.GetFloat("sus_arka", 0.15f);
            wc[3].suspensionDistance = PlayerPrefs.GetFloat("sus_arka", 0.15f);
        }

        // Renk
        renk_str = PlayerPrefs.GetInt("renk", 0);
        camRenk_str = PlayerPrefs.GetInt("renkCam");

        // Jant
        jant_str = PlayerPrefs.GetInt("jant", 0);

        // Spoyler
        spoyler_str = PlayerPrefs.GetInt("spoyler", 0);

        // Only the stored spoiler is switched on; the others keep the active state the scene gave
        // them. An index at or past the array length shows none.
        if (spoyler != null && spoyler_str < spoyler.Length)
        {
            spoyler[spoyler_str].SetActive(true);
        }

	    // Reset
        ResetJant();

        // ResetJant has already hidden every rim set. Values outside 0 to 4 use j_0.
        switch (jant_str)
        {
            case 0:
                SetJant(j_0);
                break;

            case 1:
                SetJant(j_1);
                break;

            case 2:
                SetJant(j_2);
                break;

            case 3:
                SetJant(j_3);
                break;

            case 4:
                SetJant(j_4);
                break;

            default :
                SetJant(j_0);
                break;
        }

        // Uses the same palette as the garage. For example, a stored 2 paints mat and mat2 with
        // Color32(255, 0, 0, 255), and any unknown value gives white.
        switch (renk_str)
        {
            case 0:
                SetColor(mat, 255, 255, 255, 255);
                SetColor(mat2, 255, 255, 255, 255);
                break;

            case 1:
                SetColor(mat, 50, 50, 50, 255);
                SetColor(mat2, 50, 50, 50, 255);
                break;

            case 2:
                SetColor(mat, 255, 0, 0, 255);
                SetColor(mat2, 255, 0, 0, 255);
                break;

            case 3:
                SetColor(mat, 0, 200, 0, 255);
                SetColor(mat2, 0, 200, 0, 255);
                break;

           case 4:
                SetColor(mat, 0, 120, 200, 255);
                SetColor(mat2, 0, 120, 200, 255);
                break;

           case 5:
                SetColor(mat, 255, 240, 0, 255);
                SetColor(mat2, 255, 240, 0, 255);
                break;

           case 6:
                SetColor(mat, 0, 160, 140, 255);
                SetColor(mat2, 0, 160, 140, 255);
                break;

            default :
                SetColor(mat, 255, 255, 255, 255);
                SetColor(mat2, 255, 255, 255, 255);
                break;
        }

        // A missing "renkCam" key reads as 0, so it gets the same values as case 0 and the
        // default.
        switch (camRenk_str)
        {
            case 0:
               SetCamColor(mat3, 255, 255, 255, 50);
               break;

            case 1:
               SetCamColor(mat3, 100, 100, 100, 80);
               break;

            case 2:
               SetCamColor(mat3, 0, 0, 0, 150);
               break;

            case 3:
               SetCamColor(mat3, 255, 255, 130, 50);
               break;

            case 4:
               SetCamColor(mat3, 255, 100, 100, 60);
               break;

            case 5:
               SetCamColor(mat3, 90, 75, 255, 60);
               break;

            case 6:
               SetCamColor(mat3, 0, 160, 140, 100);
               break;

             default :
               SetCamColor(mat3, 255, 255, 255, 50);
               break;
          }
        } // Start

   // Reset Jant
   void ResetJant()
   {
       // Hides every element of every rim array, so each array and element must be assigned.
       foreach (GameObject [] j in new [] { j_0, j_1, j_2, j_3, j_4 }) foreach (GameObject g in j) g.SetActive(false);
   }

   // Set Jant
   void SetJant(GameObject [] j)
   {
       for (int i = 0; i < j.Length; i++) 
       {
         j[i].SetActive(true);
       }
   }

   // Set Color
   void SetColor(Material mat, byte i1, byte i2, byte i3, byte i4)
  {
      // Writes into the material asset, so every renderer using mat or mat2 changes together.
      mat.SetColor("_DiffuseColor", new Color32(i1, i2, i3, i4));
  }
  void SetCamColor(Material mat, byte i1, byte i2, byte i3, byte i4)
  {
      mat.SetColor("_Color", new Color32(i1, i2, i3, i4));
  }
}
