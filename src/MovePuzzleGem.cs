/*
 * Slides gem transforms along x, with every field static and filled in by other code before the
 * component is enabled. Each gem waits movingTime, then accelerates until it has gone more than
 * its halfDistance.
 */
using UnityEngine;

public class MovePuzzleGem : JO
{
	public static bool checkDetectWhenFinish = false;
	public static Transform[] gem;
	public static int posCounter = 0;
	public static float acceleration = 0;
	public static float[] halfDistance;
	public static float[] velocityLastFrame;
	public static float[] travelledDistance;
	static float stepDistance;
	public static float[] timePassed;
	
	public static MovePuzzleGem instance;
	
	public static bool enableGUIButtonWhenEnd = false;
	
	void Awake()
	{
		instance = this.GetComponent<MovePuzzleGem>();
	}
	
	void OnEnable()
	{
		if (timePassed != null)
		{
			for (int a=0; a<timePassed.Length; a++)
				timePassed[a] = 0;
		}
	}
		
	void Update()
	{
		for (int a=0; a<posCounter; a++)
		{
			// Stop moving when reach destination
			if (travelledDistance[a]-halfDistance[a] > 0.01f)
			{
				// Only the last gem's finish ends the move: it disables this component, flags a
				// match check, and may re-enable the buttons and register a pause.
				if (a == posCounter-1)
				{
					enabled = false;
					checkDetectWhenFinish = true;
					
					if (enableGUIButtonWhenEnd)
						PuzzleButtonController.instance.EnableAllButton();
					
					if (Conquest.gameS.isPlaying)
						PauseManager.RegisterPause("InBetweenRound");
				}
				
				continue;
			}
			
			timePassed[a] += Time.deltaTime;
			if (timePassed[a] < MadManager.movingTime)
				continue;
			
			velocityLastFrame[a] += acceleration*Time.deltaTime;

			stepDistance = velocityLastFrame[a]*Time.deltaTime;
			// Absolute value, so that leftward (negative) steps still add to the distance
			// travelled.
			travelledDistance[a] += Mathf.Abs(stepDistance);

			gem[a].localPosition += new Vector3(stepDistance, 0, 0);
		}
	}
}
