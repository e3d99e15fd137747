/*
 * A component whose Awake and Start methods both have empty bodies.
 */
using UnityEngine;

public class TestLoadingEnd : MonoBehaviour {

    public TestLoadingEnd instance;

    void Awake()
	{
	}


	void Start()
	{
	}
}
