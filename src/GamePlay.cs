/*
 * Runs one level of play. Start clears the shared StaticVariables counters, turns on the level
 * object whose index matches the saved Levels value, and loads that level's time limit, target
 * score and objective text. Each frame, Update counts the timer down while the pause menu is
 * hidden. It schedules a win once StaticVariables.EnemyCount reaches the target, and it ends the
 * run as a crash when time hits zero. Both endings write Earning, Time and GameOver to PlayerPrefs
 * and load the GameOver scene, which reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Seconds left in the level. It is static, so it survives scene loads until setLevelValues
    /// sets it again.
    /// </summary>
    public static float targetTime = 180f;
    public GameObject pauseButton;
    public GameObject pauseMenu;
    public GameObject[] Levels;
    public Text TimeText;
    public GameObject insufficientCash;
    public Text TotalEarnig;
    public GameObject Loading;
    public GameObject Player;
    public GameObject Controls;
    public GameObject ObjectiveScreen;
    [HideInInspector]
    public GameObject Vehicle;
    [HideInInspector]
    public int earning;
    public Text objText;
    private int pauseCount;
    /// <summary>
    /// Kills needed to win, compared against StaticVariables.EnemyCount.
    /// </summary>
    private int LevelScore;
    public Transform Player_Pos;
    public GameObject PlayerScreen;
    public GameObject GroundBtn;
    public GameObject AttackBtn;
    public GameObject FlyForward;
    public GameObject AirPlaneForward;
    public GameObject AirPlaneParking;
    public GameObject PlaneArrow;
    // Use this for initialization
    void Start()
    {
        // Clears the kill count before this level can be judged.
        StaticVariables.reset();
        Player = GameObject.FindWithTag("Player");
        earning = 500;
        TotalEarnig.text = " $ " + PlayerPrefs.GetInt("TotalEarning") + "";
        Time.timeScale = 1f;
        // Only the child at the zero-based saved index is enabled; if the index is out of range,
        // no level object turns on.
        for (int i = 0; i < Levels.Length; i++)
        {
            if (i == PlayerPrefs.GetInt("Levels"))
            {
                Levels[i].SetActive(true);
            }
        }
        // Runs after the level is enabled, because levels 6 and 9 find the minimap by tag, and
        // FindWithTag skips inactive objects.
        setLevelValues();
        // Looked up only after activation, so a spawn point inside the active level can be found.
        Player_Pos = GameObject.FindWithTag("Player_Pos").transform;
        Player.transform.position = Player_Pos.transform.position;
        Player.transform.rotation = Player_Pos.transform.rotation;
        ObjectiveScreen.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        Player = GameObject.FindWithTag("Player");
        // The pause menu alone decides whether time runs, so Resume, which only hides the menu,
        // still restarts time on the next frame.
        if (!pauseMenu.activeInHierarchy)
        {
            targetTime -= Time.deltaTime;
            this.Controls.SetActive(true);
            Time.timeScale = 1f;
        }
        if (pauseMenu.activeInHierarchy)
        {
            this.Controls.SetActive(false);
            Time.timeScale = 0f;
        }

        // While the target stays reached, this schedules another call every frame; the first one
        // to fire, two seconds later, loads GameOver.
        if (StaticVariables.EnemyCount >= LevelScore)
        {
            Invoke("suceeswait", 2f);
        }

        // One frame can go slightly below zero first; -0.02 still prints as 00:00 because of the
        // int casts.
        TimeText.text = ToTimerText(targetTime);
        if (targetTime <= 0.0f)
        {
            targetTime = 0f;

        }
        // Running out of time is reported to GameOver as a crash with no earning.
        if (targetTime <= 0.0f)
        {
            FuelNoButton();
        }
    }

    void suceeswait()
    {
        print("YEs Success");
        SuccessFun();
    }

    public void SuccessFun()
    {
        PlayerPrefs.SetInt("Earning", earning);
        // Remaining seconds are truncated, so 42.9 is stored as 42.
        PlayerPrefs.SetInt("Time", (int)targetTime);
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        Application.LoadLevel("GameOver");
    }



    public void FuelYesButton()
    {
        // This needs more than 50; a balance of exactly 50 shows the insufficient-cash panel.
        if (PlayerPrefs.GetInt("TotalEarning") > 50)
        {
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - 50);
            resumeFunction();
            // This refills targetTime to the level's full limit, for example 300 seconds on level
            // 3. It does not add to the time that is left.
            setLevelValues();
            Time.timeScale = 1f;
        }
        else
        {
            insufficientCash.SetActive(true);
        }
    }
    public void FuelNoButton()
    {
        // This writes the same result as OkButton: no earning, no time, and a crash.
        PlayerPrefs.SetInt("Earning", 0);
        PlayerPrefs.SetInt("Time", 0);
        PlayerPrefs.SetString("GameOver", "Crash");

        Application.LoadLevel("GameOver");
    }
    public void OkButton()
    {
        PlayerPrefs.SetInt("Earning", 0);
        PlayerPrefs.SetInt("Time", 0);
        PlayerPrefs.SetString("GameOver", "Crash");

        Application.LoadLevel("GameOver");
    }

    public void pauseFunction()
    {
        AudioScript.Instance.ButtonSound();
        AudioListener.volume = 0;
        // Alternates ads: pause 1 shows an interstitial, pause 2 shows ChartBoost, pause 3 shows
        // an interstitial again.
        pauseCount++;
        Time.timeScale = 0f;
        pauseMenu.SetActive(true);
        // Time.deltaTime here is just the last frame's step, taken once, and the timer itself
        // stops while the menu is open.
        targetTime -= Time.deltaTime;
        if (pauseCount % 2 == 1)
        {
            AdManager.instence.ShowInterstitial();
        }
        else if (pauseCount % 2 == 0)
        {
            AdManager.instence.ShowChartBoost();
        }
    }

    public void resumeFunction()
    {
        AudioListener.volume = 1f;
        AudioScript.Instance.ButtonSound();
        Time.timeScale = 1f;
        AdManager.instence.InitialAds();
        pauseMenu.SetActive(false);

    }
    public void MenuMenu()
    {
        AudioScript.Instance.ButtonSound();
        AudioListener.volume = 1f;
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Unlike resumeFunction, this leaves timeScale alone, because Update sets it back to 1 once
    /// the menu is hidden.
    /// </summary>
    public void Resume()
    {
        AudioListener.volume = 1f;
        AudioScript.Instance.ButtonSound();
        pauseMenu.SetActive(false);
    }
    public void RestartFunction()
    {
        AudioListener.volume = 1f;
        AudioScript.Instance.ButtonSound();
        AdManager.instence.InitialAds();
        Application.LoadLevel("GamePlay");
    }

    public void Ok()
    {
        AudioScript.Instance.ButtonSound();
        ObjectiveScreen.SetActive(false);
        Controls.SetActive(true);
    }
    public void PlayerMode()
    {
        AudioScript.Instance.ButtonSound();
        PlayerScreen.SetActive(true);
    }
    /// <summary>
    /// Moves the object tagged Pivot onto the FirstPerson marker. ThirdPerson does the same with
    /// its own marker.
    /// </summary>
    public void FirstPerson()
    {
        AudioScript.Instance.ButtonSound();
        StaticVariables.PivotCount++;
        PlayerScreen.SetActive(false);
        GameObject.FindWithTag("Pivot").transform.position = GameObject.FindWithTag("FirstPerson").transform.position;
        GameObject.FindWithTag("Pivot").transform.rotation = GameObject.FindWithTag("FirstPerson").transform.rotation;
    }
    public void ThirdPerson()
    {
        AudioScript.Instance.ButtonSound();
        StaticVariables.PivotCount++;
        PlayerScreen.SetActive(false);
        GameObject.FindWithTag("Pivot").transform.position = GameObject.FindWithTag("ThirdPerson").transform.position;
        GameObject.FindWithTag("Pivot").transform.rotation = GameObject.FindWithTag("ThirdPerson").transform.rotation;
    }
    /// <summary>
    /// Keyed by the zero-based level index 0 to 19. Any other value leaves the old time, target and
    /// text in place.
    /// </summary>
    private void setLevelValues()
    {
        switch (PlayerPrefs.GetInt("Levels"))
        {
            case 0:
                targetTime = 180f;
                LevelScore = 5;
                objText.text = "Go and hit parking and test super hero controls.";
                break;
            case 1:
                targetTime = 200f;
                LevelScore = 1;
                objText.text = "Enemy is on the Vehicle go destroy vehicle and kill Enemy.";
                break;
            case 2:
                targetTime = 180f;
                LevelScore = 1;
                objText.text = "Go and Kill a Enemy";
                break;
            case 3:
                targetTime = 300f;
                LevelScore = 1;
                objText.text = "A helicopter in city will attack on city go and destroy the helicopter";
                break;
            case 4:
                targetTime = 300f;
                LevelScore = 1;
                objText.text = "A Tank is trying to destroy city go and destroy tank";

                break;
            case 5:
                targetTime = 300f;
                LevelScore = 3;
                objText.text = "Go and kill 3 warrior";
                break;
            case 6:
                // This changes the minimap's scale field, which only levels 6 and 9 set.
                GameObject.FindWithTag("MiniMap").GetComponent<MapCanvasController>().scale = 3f;
                targetTime = 300f;
                LevelScore = 2;
                objText.text = "A ship come towards city go and kill enemy in ship";

                break;
            case 7:
                targetTime = 300f;
                LevelScore = 2;
                objText.text = "Go and kill 2 warrior";
                break;
            case 8:
                targetTime = 350f;
                LevelScore = 4;
                objText.text = "Go and kill 4 warrior on the road";
                break;
            case 9:
                GameObject.FindWithTag("MiniMap").GetComponent<MapCanvasController>().scale = 4f;
                targetTime = 350f;
                LevelScore = 1;
                objText.text = "A ship with enemy and tank come towards city go destroy them";

                break;
            case 10:
                targetTime = 310f;
                LevelScore = 1;
                objText.text = "Two tank moving in city and destroy city go and destroy them";

                break;
            case 11:
                targetTime = 350f;
                LevelScore = 7;
                objText.text = "Enemy on top of building go and kill them";
                break;
            case 12:
                targetTime = 350f;
                LevelScore = 7;
                objText.text = "Go and destroy tanks from buildings";

                break;
            case 13:
                targetTime = 400f;
                LevelScore = 1;
                objText.text = "A plane is crashed go and Catch it from arrow point and land it safely";

                break;
            case 14:
                targetTime = 350f;
                LevelScore = 4;
                objText.text = "Go and kill Enemies";
                break;
            case 15:
                targetTime = 600f;
                LevelScore = 7;
                objText.text = "Go kill Enemy and destroy Tank from Enemy Base";
                break;
            case 16:
                targetTime = 600f;
                LevelScore = 7;
                objText.text = "Go kill Enemy and destroy Tank from Enemy Different Buildingsc";
                break;
            case 17:
                targetTime = 600f;
                LevelScore = 2;
                objText.text = "Go and Destroy 2 helicopter";
                break;
            case 18:
                targetTime = 600f;
                LevelScore = 10;
                objText.text = "Go, kill warrior and destroy enemy";
                break;
            case 19:
                targetTime = 700f;
                LevelScore = 11;
                objText.text = "Go on Building kill and destroy another Enemy Wave";
                break;

        }
    }

    /// <summary>
    /// Formats the time as mm:ss. For example, 125.7 gives minutes 2 and sec 5.7, which prints as
    /// 02:05.
    /// </summary>
    private string ToTimerText(float seconds)
    {
        float sec = seconds % 60.0f;
        int minutes = (int)seconds / 60;

        return ToDualDigit(minutes) + ":" + ToDualDigit((int)sec);
    }

    /// <summary>
    /// For example, 120 gives 02Minutes and 125 gives 02Min, 05Sec.
    /// </summary>
    private string ToMinutesSeconds(float seconds)
    {
        float sec = seconds % 60.0f;
        int minutes = (int)seconds / 60;

        if (!ToDualDigit((int)sec).Equals("00"))
        {
            return ToDualDigit(minutes) + "Min, " + ToDualDigit((int)sec) + "Sec";
        }
        else
        {
            return ToDualDigit(minutes) + "Minutes";
        }
    }

    /// <summary>
    /// Values under 10 get a leading zero; larger values, such as 100 minutes, are not cut down.
    /// </summary>
    private string ToDualDigit(int value)
    {
        if (value < 10)
        {
            return "0" + value;
        }
        return string.Empty + value;
    }
}
