/*
 * Sets the camera's field of view by screen width and stores width over height in screenRatio.
 */
using UnityEngine;

public class CameraAdjust : MonoBehaviour {

    // Use this for initialization
	void Start () {
        GetComponent<Camera>().fieldOfView = (Screen.width < 640) ? 28.07f : 22.5f;
        screenRatio = (float)((Screen.width) * 1.0 / Screen.height);
	}

    public static float screenRatio = 0;
}
