using UnityEngine;

/// <summary>
/// The other half of GUIBar: the bar counts a share of its full width (maxValue 1), and its step
/// runs the animation changeSlowly started until its time is over.
/// </summary>
public partial class GUIBar
{
	void Awake()
	{
		maxValue = 1;
		oriWidth = 1;
	}

	bool _IsUpdating()
	{
		return amTime < _overHowMuchTime;
	}

	void Update()
	{
		if (_isUpdating == 0)
			return;
		amTime = Mathf.Min(amTime + Time.deltaTime, _overHowMuchTime);
		if (_isUpdating == 1)
			_UpdateEnlarging();
		else
			_UpdateShrinking();
	}
}
