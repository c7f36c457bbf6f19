/*
 * Waits one second, then loads the main menu.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("Next", 1);
    }

    void Next()
    {        
        Application.LoadLevel("MainMenu");
    }

}
