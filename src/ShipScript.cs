/*
 * Counts down a ship explosion on two levels. The trigger is a saved "Levels" value of 6 with at
 * least two ships counted, or 9 with at least three. It shows an objective message. Five seconds
 * later it spawns the blast on the Respawn object and shakes the camera. After five more seconds
 * it reports success.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipScript : MonoBehaviour
{
    public GameObject Blood;
    public GameObject BlastP;
    void Start()
    {
        BlastP = Resources.Load("BlastP") as GameObject;
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("Levels") == 6 && StaticVariables.ShipCount >= 2)
        {
            Camera.main.GetComponent<GamePlay>().ObjectiveScreen.SetActive(true);
            Camera.main.GetComponent<GamePlay>().objText.text = "Now you have 5 second to left ship";
            Invoke("Blast",5);
            // Disabling the component stops Update from scheduling Blast again, while the pending
            // Invoke still runs.
            enabled = false;
        }
        if (PlayerPrefs.GetInt("Levels") == 9 && StaticVariables.ShipCount >= 3)
        {
            Camera.main.GetComponent<GamePlay>().ObjectiveScreen.SetActive(true);
            Camera.main.GetComponent<GamePlay>().objText.text = "Now you have 5 second to left ship";
            Invoke("Blast",5);
            enabled = false;
        }
    }
    void Blast()
    {
        print("YES ddddddddddddddddddddddddddd");
        GameObject blast;
        blast = Instantiate(BlastP, GameObject.FindWithTag("Respawn").transform.position, Quaternion.identity);
        // Parenting the blast to the Respawn object makes it follow that object.
        blast.transform.SetParent(GameObject.FindWithTag("Respawn").transform);
        Camera.main.GetComponent<CameraShake>().enabled = true;
        Invoke("success", 5);
    }
    void success()
    {
        Camera.main.GetComponent<GamePlay>().SuccessFun();
    }
}
