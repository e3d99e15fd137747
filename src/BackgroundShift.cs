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
		
	}
	
	
	private void LateUpdate()
	{
		
	}
	
		
	public void forceUpdate()
	{
		
	}

	public void OnEnable()
	{
		
	}

	
	
}
#endregion
