using UnityEngine;

public class RotateWheel : MonoBehaviour {

	// Update is called once per frame
	void Update () {

        // Turns 5 degrees per frame about Y, so the speed follows the frame rate: 300 degrees per
        // second at 60 fps.
        transform.Rotate(0, 5, 0);

	}
}
