/*
 * Each frame turns the object to curveZ's value about Z, with a fixed -90 about X, and replays the
 * curve from its start once time passes its last key.
 */
using UnityEngine;

public class Animate_PeriodicRotation : AnimateEffect
{
	private Transform myT;
	
	public AnimationCurve curveZ;
	
	private float timePassed = 0;

	void Awake ()
	{
		this.myT = this.transform;
	}
	
	// Update is called once per frame
	
	void Update ()
	{
		this.timePassed += Time.deltaTime;
		if(this.timePassed > this.curveZ.keys[this.curveZ.length-1].time)
		{
			this.timePassed = 0;
		}

		myT.rotation = MathLib.UpdateTwoAxesRotation(-90, this.curveZ.Evaluate(this.timePassed));

	}
}
