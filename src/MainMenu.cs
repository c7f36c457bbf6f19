/*
 * Runs the main menu. It resets time scale, starts ads and makes sure a progress value exists. The
 * other buttons play a click sound and open the level selection or outside web pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Time.timeScale = 1f;
        AdManager.instence.InitialAds();

        // On first launch, this seeds one unlocked level so that level 0 can be played.
        if(!PlayerPrefs.HasKey("UnlockedLevels"))
        {
            PlayerPrefs.SetInt("UnlockedLevels", 1);
        }

    }

    public void OnClickPlay()
    {
        Time.timeScale = 1f;
        AudioScript.Instance.ButtonSound();
        // The interstitial is requested before the scene load starts.
        AdManager.instence.ShowInterstitial();
        Application.LoadLevel("LevelSelection");
    }

    public void FbLink()
    {
        AudioScript.Instance.ButtonSound();
        Application.OpenURL("https://social.example/studio/");
    }

    public void MoreApps()
    {
        AudioScript.Instance.ButtonSound();
        Application.OpenURL("https://store.example/apps/developer?id=Studio");
    }
    public void PrivacyPolicy()
    {
        AudioScript.Instance.ButtonSound();
        Application.OpenURL("http://www.studio.example/privacy-policy/");
    }
    public void Rate()
    {
        AudioScript.Instance.ButtonSound();
        Application.OpenURL("https://store.example/apps/details?id=com.spider.hero.gangster.crime.battle");
    }
}
