using UnityEngine;

public class CameraAdjust_Dialog : MonoBehaviour {

    // Use this for initialization
    public float width;
    public float height;
	void Start () {

        // The field of view of the camera in degrees.
        GetComponent<Camera>().fieldOfView = (Screen.width < 640) ? 28.07f : 22.5f;

        // Matches 3d world cordinates to 2d screen cordinates.
        Vector3 positionInWorld = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(0f, 0f, -transform.position.z));
        // Kept as distances, so the corner's sign does not matter: (-3, -5) gives width 3 and
        // height 5.
        width = positionInWorld.x < 0 ? 0 - positionInWorld.x : positionInWorld.x;
        height = positionInWorld.y < 0 ? 0 - positionInWorld.y : positionInWorld.y;
	}
}
