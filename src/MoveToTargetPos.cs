/*
 * Moves posCounter transforms toward their targets, then destroys them and itself. Init pulls each
 * gem half its distance away from its target, and Update moves it forward that same half distance
 * after a movingTime wait, with speed rising each frame. When the last gem is done, the end event
 * fires and MyDestroy removes every transform in gem along with this object.
 */
using UnityEngine;

public class MoveToTargetPos : JO
{
	public Transform[]			gem;
	
	public int					posCounter = 0;
	public float				acceleration = 0;
	float[]						halfDistance;
	float[] 					velocityLastFrame;
	float[]						travelledDistance;
	float 						stepDistance;
	float[]						timePassed;
	Vector3[]					direction;
	
	public event VoidDelegate eventCalledWhenEnd;
	
	public void Init(Transform[] t, Vector3[] targetPos, int numOfItem)
	{
		gem = t;
		
		// Init allocates only five slots, so numOfItem must stay at five or below, though Awake
		// allocates eight.
		halfDistance = new float[5];
      	velocityLastFrame = new float[5];
      	travelledDistance = new float[5];
      	timePassed = new float[5];
      	direction = new Vector3[5];
      	
		posCounter = numOfItem;
		// Scaled by the frame time at Init: with deltaTime 0.02 the acceleration is 1250 units per
		// second squared.
		acceleration = 25f/Time.deltaTime;
		
		for (int a=0; a<numOfItem; a++)
		{
			halfDistance[a] = Vector3.Distance(gem[a].localPosition, targetPos[a])/2;
			direction[a] = (targetPos[a]-gem[a].localPosition).normalized;
			// Example: a gem at (0,0) with target (4,0) gets halfDistance 2 and direction (1,0).
			// It is moved back to (-2,0), and Update then carries it 2 units along +x, to about
			// (0,0).
			gem[a].localPosition += (targetPos[a]-gem[a].localPosition).normalized*(0-halfDistance[a]);
		}
	}
	
	void Awake()
	{
		gem = new Transform[8];
	    halfDistance = new float[8];
	    velocityLastFrame = new float[8];
		travelledDistance = new float[8];
		timePassed = new float[8];
	}
	
	void OnEnable()
	{
		if (timePassed != null)
			for (int a=0; a<timePassed.Length; a++)
				timePassed[a] = 0;
	}
	
	
	void Update()
	{
		for (int a=0; a<posCounter; a++)
		{
			// Stop moving when reach destination
			if (travelledDistance[a]-halfDistance[a] > 0.01f)
			{
				// Only the last gem's finish ends the move. Earlier gems that have finished are
				// just skipped.
				if (a == posCounter-1)
				{
					enabled = false;

					if (eventCalledWhenEnd != null)
						eventCalledWhenEnd();
					
					UIAnimationScriptController.instance.Start("TargetConvertedMonster");
					MyDestroy();
				}
				
				continue;
			}
			
			timePassed[a] += Time.deltaTime;
			if (timePassed[a] < MadManager.movingTime)
				continue;
			
			velocityLastFrame[a] += acceleration*Time.deltaTime;

			stepDistance = velocityLastFrame[a]*Time.deltaTime;
			travelledDistance[a] += Mathf.Abs(stepDistance);

			// Each gem moves along its own direction toward its target.
			gem[a].localPosition += direction[a]*stepDistance;
		}
	}
	
	public void MyDestroy()
	{
		UIAnimationScriptController.instance.Start("TargetConvertedMonster");
	
		// Destroys every entry of gem, so each slot must hold a live transform.
		for (int a=0; a<gem.Length; a++)
			Destroy(gem[a].gameObject);

		Destroy(this.gameObject);
	}
}
