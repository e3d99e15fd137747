using UnityEngine;

public class InitGUILib : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Every GUI layer count starts again from layer 0.
		GUILibObject.currentGUILayer = 0;
	}
}
