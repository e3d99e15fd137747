/*
 * Start and stop calls for the touch-to-start prompt; each has an empty body.
 */
using UnityEngine;

public class Landing_TouchScreenToStartButton : MonoBehaviour {

	public void StartAnimation(float delayTime)
	{
	
	}
	
	
	public void StopAnimation()
	{

	}
	
	
	private void StartButtonOnUpdate(float i)
	{
		
	}

} // END class
