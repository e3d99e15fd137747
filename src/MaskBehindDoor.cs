using UnityEngine;

public class MaskBehindDoor : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		   
	}
}
