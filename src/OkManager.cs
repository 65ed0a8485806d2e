/*
 * Copies four static flags onto four indicator objects every frame: saga_don drives sag, sola_don
 * drives sol, ileri_git drives ileri and sign drives yon_sign. Because the flags are static, any
 * code can set them without a reference to this component. Start clears them so values left from
 * an earlier scene do not show.
 */
using UnityEngine;
using EVP;
//--------------------------------------------
  public class OkManager : MonoBehaviour {

    public GameObject sag;
    public GameObject sol;
    public GameObject ileri;
    public GameObject yon_sign;


    public static bool sign;
    public static bool saga_don;
    public static bool sola_don;
    public static bool ileri_git;

    bool sayi_mi_sol =false, sayi_mi_sag =false;

    void Start ()
    {
        sign = false;
        saga_don = false;
        sola_don = false;
        ileri_git = false; 
    }

    void Update()
    {
      Oklar();
    } // Update

    void Oklar()
    {
      // Sağa Don
      if (saga_don)
      {
        sag.SetActive(true);
        if (sayi_mi_sag)
        {
          sayi_mi_sag = false;
        }
      }
      else 
      {
        sayi_mi_sag = true;
        sag.SetActive(false);
      }

      // Sola don
     if (sola_don)
        {
          sol.SetActive(true);
          if (sayi_mi_sol)
          {
            sayi_mi_sol = false;
          }
        }
        else 
        {
          sol.SetActive(false);
         sayi_mi_sol = true;
        }

      // İleri Git
      if (ileri_git)
      {
        ileri.SetActive(true);
      }
      else 
      {
        ileri.SetActive(false);
      }
      if (sign)
      {
        yon_sign.SetActive(true);
      }
      else 
      {
        yon_sign.SetActive(false);
      }
    }
}
