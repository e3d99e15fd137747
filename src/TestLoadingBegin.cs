/*
 * A component whose Awake method has an empty body.
 */
using UnityEngine;

public class TestLoadingBegin : MonoBehaviour {
	
	void Awake()
	{
    }

}
