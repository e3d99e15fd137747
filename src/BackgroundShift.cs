using UnityEngine;



#region Background Shifter
/// <summary>
/// Moves the background in response to device tilt, within the width left over beyond the scene.
/// </summary>
public class BackgroundShift : MonoBehaviour
{
	/// <summary>
	/// Width of the scene in the same units as imageLenght.
	/// </summary>
	float SCENE_WIDTH= 768;
	private float avalibleWidth;
	public float imageLenght;
	
	private float ACCELRATECLAMP = 3;
	
	private float relativePercent;
	
	public bool	inverse;

	/// <summary>
	/// One sixteenth of a second, 0.0625 s per accelerometer sample.
	/// </summary>
	private float AccelerometerUpdateInterval = 1.0f / 16.0f;
	/// <summary>
	/// With a 1 s window, a low-pass factor taken as interval over width would be 0.0625.
	/// </summary>
	private float LowPassKernelWidthInSeconds = 1.0f;
	private float LowPassFilterFactor;

	
	private void Start()
	{
		avalibleWidth = imageLenght - SCENE_WIDTH;
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
		forceUpdate();
	}
	
	
	/// <summary>
	/// Eases toward the tilt, through the low-pass filter.
	/// </summary>
	private void LateUpdate()
	{
		relativePercent = Mathf.Lerp(relativePercent, TiltPercent(), LowPassFilterFactor);
		SetPosition();
	}
	
		
	/// <summary>
	/// Goes to the tilt at once.
	/// </summary>
	public void forceUpdate()
	{
		relativePercent = TiltPercent();
		SetPosition();
	}

	public void OnEnable()
	{
		forceUpdate();
	}

	/// <summary>
	/// The tilt to the side as a share of the way to either edge (-1 to 1): a third of gravity
	/// reaches the edge; inverse turns it round.
	/// </summary>
	float TiltPercent()
	{
		float percent = Mathf.Clamp(Input.acceleration.x * ACCELRATECLAMP, -1, 1);
		return inverse ? -percent : percent;
	}

	/// <summary>
	/// The background moves against the tilt, at most half the spare width either way.
	/// </summary>
	void SetPosition()
	{
		Vector3 position = transform.localPosition;
		position.x = -relativePercent * avalibleWidth / 2;
		transform.localPosition = position;
	}

	
	
}
#endregion
