/*
 * Spins a transform about Vector3.forward at anglePerSecond until it has turned past the size of
 * targetAngle. It then restores the rotation saved at init and disables itself. The sign of
 * targetAngle sets the spin direction.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
	public float anglePerSecond;
	public float targetAngle;
	
	public Transform myT;
	
	public Quaternion oriRotation;
	
	public PuzzleGem nextGem;

	public float movedAngle;
	public bool disableRendererAfterMove = true;
	
	public bool isClockwise;
	
	public void init(float anglePerSecond, float targetAngle, Vector3 axis)
	{
		oriRotation = myT.rotation;
		this.anglePerSecond = anglePerSecond;
		// The axis offset applies only to this first step; Update turns about the transform's own
		// position.
		myT.RotateAround(myT.position+axis, Vector3.forward, (targetAngle > 0? this.anglePerSecond: 0-anglePerSecond)*Time.deltaTime);
		this.targetAngle = targetAngle;
		movedAngle = 0;
		enabled = true;
	}
	
	public void init(float anglePerSecond, float targetAngle)
	{
		oriRotation = myT.rotation;
		this.anglePerSecond = anglePerSecond;
		myT.RotateAround(myT.position, Vector3.forward, (targetAngle > 0? this.anglePerSecond: 0-anglePerSecond)*Time.deltaTime);
		this.targetAngle = targetAngle;
		movedAngle = 0;
		enabled = true;
	}
	
	void Update()
	{
		myT.RotateAround(myT.position, Vector3.forward, (targetAngle > 0? this.anglePerSecond: 0-anglePerSecond)*Time.deltaTime);
		// movedAngle runs opposite in sign to targetAngle: with targetAngle 180 at 360 per second,
		// it drops by 360 each second and passes -180 after about half a second.
		movedAngle = movedAngle+ (targetAngle > 0? -this.anglePerSecond: this.anglePerSecond)*Time.deltaTime;
		
   		if ((targetAngle > 0 && movedAngle < -targetAngle)|| (targetAngle < 0 && movedAngle > -targetAngle))
		{
			myT.rotation = oriRotation;
			end();
		}
	}
	
	public void end()
	{
		enabled = false;
		
		if (nextGem != null)
		{
			nextGem = null;
		}
	}
}
