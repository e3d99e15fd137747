/*
 * Counts down the time given to start and shrinks myT's X scale from oriXScale to 0 in step with
 * it; end copies the final scale to myT2 before the base class ends.
 */
using UnityEngine;

public class TimeBar : AnimateEffect 
{
	public Transform myT;
	public Transform myT2;
	public Renderer myR; 
	public Renderer myR2; 

	public float oriXScale;
	public float overHowMuchTime = 0;
	public float maxValue;
	public float currentValue;

	private float timeLeft;
	
	public void start(float overHowMuchTime)
	{
		this.overHowMuchTime = overHowMuchTime;
		
		this.timeLeft = overHowMuchTime;
		
		// amTime restarts with each start.
		this.amTime = 0;
	}

	void Update()
	{

		this.timeLeft -= Time.deltaTime;

		if(this.timeLeft <= 0)
		{
			this.timeLeft = 0;
		}
				
		// Example: 3 of 6 seconds left gives half of maxValue, so the X scale is half oriXScale;
		// maxValue cancels out below.
		float value = (timeLeft / this.overHowMuchTime) * maxValue;
	
		// Leftovers under 0.0001 count as 0, so the bar ends at exactly zero width.
		if(value <= 0.0001f)
		{
			value = 0f;
		}
		

		float toMultiply = (value / this.maxValue);

		this.myT.localScale = new Vector3(this.oriXScale * toMultiply, this.myT.localScale.y, this.myT.localScale.z);
	}

	public override void end ()
	{
		this.myT2.localScale = this.myT.localScale;
		base.end ();
	}
}
