/*
 * Builds the level-selection screen from the saved UnlockedLevels count. It hides the first that
 * many locks and enables the first that many of MaxLevels buttons. Choosing a level stores its
 * zero-based index as Levels and loads GamePlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{

    private AudioScript mAudioScript;
    public GameObject[] LevelButtons;
    public GameObject[] Locks;
    private int unlockedLevels;
    public GameObject loadingIMG;

    void Start()
    {
        AudioListener.volume = 1f;
        Time.timeScale = 1f;
        unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
        // Locks and LevelButtons must each hold at least as many entries as this loop and the next
        // one reach.
        for (int i = 0; i < unlockedLevels; i++)
        {
            if (i < unlockedLevels)
            {
                Locks[i].SetActive(false);
            }
        }
        for (int i = 0; i < StaticVariables.MaxLevels; i++)
        {
            if (i < unlockedLevels)
            {
                LevelButtons[i].GetComponent<Button>().enabled = true;

            }
            else
            {
                LevelButtons[i].GetComponent<Button>().enabled = false;
            }
        }
    }

    void Update()
    {

    }

    public void LevelFun(int LevelNo)
    {
        AudioScript.Instance.ButtonSound();
        loadingIMG.SetActive(true);
        // This is the zero-based index that GamePlay uses to pick the level object and its values.
        PlayerPrefs.SetInt("Levels", LevelNo);
        SceneManager.LoadScene("GamePlay");
    }

    public void backbtnfun()
    {
        AudioScript.Instance.ButtonSound();
        SceneManager.LoadScene("MainMenu");
    }
}
