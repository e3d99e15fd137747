using UnityEngine;

public partial class Animate_Vibrate
{
	/// <summary>
	/// The 8 edge and peak positions Update lerps between, one pair per slot.
	/// </summary>
	public Vector3[] edgeTransformV3s;
	public Vector3[] maxTransformV3s;
}
