/*
 * Shows the end-of-run screen from results that GamePlay left in PlayerPrefs. Start picks the
 * time-up, crash or level-complete panel and sound from the GameOver string, unlocks a level after
 * a win, adds the run's Earning to TotalEarning and fills the texts. The buttons restore normal
 * time scale and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {
	public GameObject crash;
	public GameObject timeUp;
	public GameObject levelComplete;
	public GameObject restartButton;
	public GameObject mainMenuButton;
	public GameObject nextButton;
	public GameObject loading;
	public Text earningTxt;
	public Text timeTxt;
	public GameObject dialog;
	public GameObject dialogYesButton;
	public GameObject dialogNoButton;
	public int totalEarning;
    /// <summary>
    /// Static, so its value carries across scene loads.
    /// </summary>
    public static int count = 0;
	// Use this for initialization

	void Start () {
        count++;
        AdManager.instence.InitialAds();
        if (count==0)
        {
            AdManager.instence.ShowUnityAd();
            count++;

        }
        // count starts at 0 and is raised on entry, so it is at least 1 here; the interstitial
        // shows and count goes back to 0.
        if (count >= 1)
        {
            AdManager.instence.ShowInterstitial();
            count = 0;
        }
       
		if (PlayerPrefs.GetString("GameOver") == "TimeUp") {
			AudioScript.Instance.LevelFailSound();
			timeUp.SetActive (true);
		}

		if (PlayerPrefs.GetString("GameOver") == "Crash") {
			AudioScript.Instance.LevelFailSound();
			crash.SetActive (true);
		}

		if (PlayerPrefs.GetString("GameOver") == "LevelComplete") {
			AudioScript.Instance.LevelsuccessSound();
			levelComplete.SetActive (true);
			
			// Levels is zero-based, so a win on the highest unlocked level unlocks one more:
			// UnlockedLevels 3 and Levels 2 give 4.
			if (PlayerPrefs.GetInt("UnlockedLevels")-1 == PlayerPrefs.GetInt("Levels")) {
				PlayerPrefs.SetInt("UnlockedLevels",PlayerPrefs.GetInt("UnlockedLevels")+1);
			}
		}

		// Earning is 500 after a win and 0 after a crash, so 1200 becomes 1700 or stays 1200.
		totalEarning = PlayerPrefs.GetInt ("TotalEarning") + PlayerPrefs.GetInt ("Earning");
		PlayerPrefs.SetInt ("TotalEarning", totalEarning);
		timeTxt.text = " " + PlayerPrefs.GetInt ("Time") + " Sec";
		earningTxt.text = " $ " + PlayerPrefs.GetInt ("Earning");



	}



	void loadLevel(){
		if (PlayerPrefs.GetInt ("UnlockedLevel") == PlayerPrefs.GetInt ("Levels")) {
			PlayerPrefs.SetInt ("UnlockedLevel", PlayerPrefs.GetInt ("UnlockedLevel") + 1);
		}
		PlayerPrefs.SetInt ("Levels", PlayerPrefs.GetInt ("Levels") + 1);
		Application.LoadLevel ("GamePlay");
	}

	//------------------------------------------ Menus ----------------------

	public void MenuButton(){
		AudioScript.Instance.ButtonSound ();
		Time.timeScale = 1f;
		loading.SetActive (true);
		Application.LoadLevel ("MainMenu");
	}
	public void NextButton(){
		AudioScript.Instance.ButtonSound ();
		Time.timeScale = 1f;
		loading.SetActive (true);
		Application.LoadLevel ("LevelSelection");
	}
	public void RestartButton(){
		AudioScript.Instance.ButtonSound ();
		Time.timeScale = 1f;
		Application.LoadLevel ("GamePlay");
		loading.SetActive (true);
	}
	
	public void RateusYesBtn()
	{
		AudioScript.Instance.ButtonSound();
		
		PlayerPrefs.SetInt("RateUs",1);
		
		dialog.SetActive (false);
	}
	
	public void RateusNoBtn()
	{
		AudioScript.Instance.ButtonSound();
		
		dialog.SetActive (false);
	}
	
	//-----------------------------------------------------------------------
}
