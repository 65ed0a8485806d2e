/*
 * Runs the timer and end screens of a checkpoint level. An Image fill counts down over
 * Checkpoint.time seconds, and each frame checks whether time has run out or every checkpoint has
 * been collected. Either outcome zeroes the vehicle input, hides the Control object and stops
 * further checks. A finished level is saved as "cp_" plus the level index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class checkpoint_menu : MonoBehaviour
{
    private GameObject ana;

    // Checkpoint Success
    public GameObject timeUp;
    public GameObject finished;

    // Bool
    bool zamanDevam;

    // Time
    public Image time;
    public Text collected;

    // zaman
    float timer = 90;

    int rnd;
    bool updateCheck;

    // Use this for initialization
    void Start()
    {
        ana = GameObject.Find("Control");

        timer = Checkpoint.time;
        zamanDevam = true;
        // Random.Range with ints excludes the maximum, so rnd is 0, 1 or 2, and only 1 shows the
        // ad on time-out.
        rnd = Random.Range(0, 3);
        updateCheck = true;

        // Inter Reklam
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }// end start

    // Update is called once per frame
    void Update()
    {


        if (updateCheck)
        {
            GameOver();
            Finished();
        }
            
        // CountDown
        if (zamanDevam)
        {
                // If fillAmount starts at 1, subtracting deltaTime/timer each frame empties it in
                // timer seconds. With a timer of 90 it drops by about 0.011 per second.
                time.fillAmount -= 1 / timer * Time.deltaTime;
        }
    }// end update

    void GameOver()
    {
        if (time.fillAmount <= 0)
        {
            if (zamanDevam)
            {
                timeUp.SetActive(true);

                Reset();

                zamanDevam = false;
            }

			// This sits outside the zamanDevam test, but updateCheck is cleared below, so it runs
			// once.
			if (rnd == 1)
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }

            updateCheck = false;
        }
    } 

    void Finished()
    {
        if (Checkpoint.cp_point >= Checkpoint.cp_total)
        {
            PlayerPrefs.SetInt("cp_" + Level_Cp.selectedLeveL_cp, 1);
            Reset();

            Debug.Log("sdaas " + PlayerPrefs.GetInt("cp_" + 0, 0));

            finished.SetActive(true);
            collected.text = "Collected " + Checkpoint.cp_point;

            updateCheck = false;
        }
    }

    void Reset() {
        steer.wheelAngle = 0;
        EVP.VehicleStandardInput.gaz = 0;
        EVP.VehicleStandardInput.fren = 0;
        EVP.VehicleStandardInput.elFreni = 0;
        ana.SetActive(false);
    }

    public void NextLevel()
    {
        // Treats index 39 as the last level; from there the menu scene loads instead of the next
        // level.
        if (Level_Cp.selectedLeveL_cp == 39)
        {
            SceneManager.LoadScene(0);
        }
        else
        {
            Level_Cp.selectedLeveL_cp++;
            Restart();
        }
    } 

    public void Menu()
    {
        SceneManager.LoadScene(0);
    }

    public void LevelSelect()
    {
        SceneManager.LoadScene(1);
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
