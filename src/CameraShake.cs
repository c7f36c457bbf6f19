/*
 * Jitters the camera's local position around the position captured when the component is enabled.
 * Other scripts start a shake by enabling it and end it by disabling it.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour

{

    public Transform camTransform;

    private Vector3 originalPos;
    public float shakeDuration = 1f;
    public float shakeAmount = 0.5f;
    public float decreaseFactor = 1f;
    void Awake()
    {
		// Awake overwrites whatever values were set in the inspector.
		shakeDuration = 1f;
		 shakeAmount = 0.5f;
		 decreaseFactor = 1f;
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }

    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;

    }

    void OnDisable()
    {
        // Disabled mid-shake, the camera goes back to its rest position.
        camTransform.localPosition = originalPos;
    }

    void Update()

    {

        if (shakeDuration > 0)
        {
            // insideUnitSphere scaled by 0.5 moves the camera at most half a unit in any
            // direction.
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            shakeDuration -= Time.deltaTime * decreaseFactor;
        }

        else
        {
			print("YES this condition is working ");
			// Refilling the duration makes the shake restart on the next frame, so it lasts until
			// the component is disabled.
			shakeDuration = 1f;
            camTransform.localPosition = originalPos;

        }

    }

}
