/*
 * Turns on-screen button presses into driving input and scene changes. Press and release pairs
 * such as Gaz/Gaz_Cek and Sol/Sol_Cek write the static fields of VehicleStandardInput or
 * ok_kontrol, which the vehicle reads. Start shows one steering widget based on the stored
 * "control" setting, finds the two gear indicators by tag and applies the stored volume. Fren does
 * not write the brake itself: it sets a flag that Update copies into VehicleStandardInput.brake
 * every frame. Pause freezes time and audio, and pause_function undoes that before continuing or
 * loading a scene, because Time.timeScale and AudioListener.pause are global and stay in effect
 * across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace EVP
{
    public class button_ic : MonoBehaviour
    {
        public GameObject vites_d, vites_r;
        public GameObject stop;
        public GameObject pauseObje;
        public GameObject steer_left;
        public GameObject steer_right;
        public GameObject ok;
        public GameObject tilt ;
        public GameObject control;

        /// <summary>
        /// Decides where Gaz sends its value. When false it writes gaz, and when true it writes
        /// fren. Vites_D sets it and Vites_R clears it.
        /// </summary>
        private bool vitesDurumu = false;
        /// <summary>
        /// This field is static, so every instance shares it. Start resets it so that a value left
        /// over from the previous scene does not keep the brake applied.
        /// </summary>
        private static bool frenDurumu = false;

        public VehicleStandardInput v_input;

        private int car_index;
        private bool pause_degeri;

        void OnEnable()
        {
          if (v_input == null)
          {
            v_input = GetComponent<VehicleStandardInput>();
          }
        }

        void Start()
        {
          vitesDurumu = false;
          frenDurumu = false;
          pause_degeri = false;

          // A stored 3 shows tilt, 2 shows ok and 1 shows steer_right. A stored 0, a missing key
          // or any other value falls through to steer_left.
          if (PlayerPrefs.GetInt("control", 0) == 3){
            steer_right.SetActive(false);
            steer_left.SetActive(false);
            tilt.SetActive(true);
            ok.SetActive(false);
          }
          else if (PlayerPrefs.GetInt("control", 0) == 2){
          ok.SetActive(true);
          steer_left.SetActive(false);
          tilt.SetActive(false);
          steer_right.SetActive(false);
          }
          else if (PlayerPrefs.GetInt("control", 0) == 1) {
          tilt.SetActive(false);
          steer_left.SetActive(false);
          ok.SetActive(false);
          steer_right.SetActive(true);
          }
          else {
          steer_left.SetActive(true);
          steer_right.SetActive(false);
          tilt.SetActive(false);
          ok.SetActive(false);
          }

          // These lookups replace any inspector assignment. FindGameObjectWithTag only returns
          // active objects, so both tagged objects must be active when Start runs.
          vites_r = GameObject.FindGameObjectWithTag("vitesr");
          vites_d = GameObject.FindGameObjectWithTag("vitesd");
          vites_d.SetActive(true);
          vites_r.SetActive(false);
          AudioListener.volume = PlayerPrefs.GetFloat("sound", 0.5f);

        }

        /// <summary>
        /// Update writes brake on every frame, so it overrides any other code that writes
        /// VehicleStandardInput.brake while this component runs.
        /// </summary>
        void Update()
        {
          if (frenDurumu)
          {
            VehicleStandardInput.brake = 1;
          }
          else
          {
            VehicleStandardInput.brake = 0;
          }
        }

        /// <summary>
        /// Only flips Time.timeScale between 0 and 1. Unlike Pause, it neither shows the overlay
        /// nor pauses audio. pause_function clears pause_degeri, so the next toggle pauses again.
        /// </summary>
        public void TogglePause()
        {
            pause_degeri = !pause_degeri;
            if (pause_degeri)
            {
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
            }
        }

        public void Gaz()
        {
               if (vitesDurumu == false)
                {
                   VehicleStandardInput.gaz = 1;
                 }

                else if (vitesDurumu == true)
                {
                    VehicleStandardInput.fren = 1;
                }

        }

        /// <summary>
        /// Release clears both gaz and fren, whichever of the two Gaz set.
        /// </summary>
        public void Gaz_Cek()
        {
                VehicleStandardInput.gaz = 0;
                VehicleStandardInput.fren = 0;
        }

        public void Fren()
        {
          frenDurumu = true;

          if(stop)
          {
            stop.SetActive(true);          
          }
        }

        public void Fren_Cek()
        {
          frenDurumu = false;

          if(stop)
          {
            stop.SetActive(false);
          }
        }

        public void El_Fren()
        {
          VehicleStandardInput.elFreni = 1;
        }

        public void El_Fren_Cek()
        {
          VehicleStandardInput.elFreni = 0;
        }

        /// <summary>
        /// Sets the flag so that Gaz writes fren, hides vites_d and shows vites_r. Vites_R reverses
        /// all three.
        /// </summary>
        public void Vites_D()
        {
          vitesDurumu = true;
          vites_d.SetActive(false);
          vites_r.SetActive(true);
        }

        public void Vites_R()
        {
          vitesDurumu = false;
          vites_d.SetActive(true);
          vites_r.SetActive(false);
        }

        public void Sol()
        {
          ok_kontrol.sol_deger = true;
        }

        /// <summary>
        /// A press only sets sol_deger. Release clears it and sets sol_deger2, so ok_kontrol
        /// receives press and release as two separate flags.
        /// </summary>
        public void Sol_Cek()
        {
          ok_kontrol.sol_deger = false;
          ok_kontrol.sol_deger2 = true;
        }

        public void Sag()
        {
          ok_kontrol.sag_deger = true;
        }

        public void Sag_Cek()
        {
          ok_kontrol.sag_deger = false;
          ok_kontrol.sag_deger2 = true;
        }

        public void Ana_Menu()
        {
          SceneManager.LoadScene(0);
        }

        public void Garaj()
        {
          SceneManager.LoadScene(1);
        }

        public void Restart()
        {
          SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        /// <summary>
        /// pause_function runs first so that time and audio are running again in the loaded scene.
        /// </summary>
        public void Ana_Menu_Pause()
        {
          pause_function();
          SceneManager.LoadScene(0);
        }

        public void Garaj_Pause()
        {
          pause_function();
          SceneManager.LoadScene(1);
        }

        public void Restart_Pause()
        {
          pause_function();
          SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        public void Continue()
        {
          pause_function();
        }

        public void Pause()
        {
          // Pause cıkart
          pauseObje.SetActive(true);
          AudioListener.pause = true;
          Time.timeScale = 0;
          control.SetActive(false);
        }

        /// <summary>
        /// Everything here depends on pauseObje being assigned. When it is null, no time, audio or
        /// control state is restored.
        /// </summary>
        void pause_function() {
          if (pauseObje != null)
          {
            pauseObje.SetActive(false);
            AudioListener.pause = false;
            Time.timeScale = 1;
            pause_degeri = false;
            control.SetActive(true);
          }
        }
    }
}
