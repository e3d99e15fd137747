using System;
using UnityEngine;

/// <summary>
/// An RGB colour without alpha, on the scale its user keeps (0..1 as in Color, or 0..255).
/// </summary>
[Serializable]
public class C3B
{
	public float r;
	public float g;
	public float b;

	public C3B(float r, float g, float b)
	{
		this.r = r;
		this.g = g;
		this.b = b;
	}

	/// <summary>
	/// Channel by channel from a to b; t is clamped to 0..1.
	/// </summary>
	public static C3B Lerp(C3B a, C3B b, float t)
	{
		return new C3B(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t));
	}
}
