using UnityEngine;

/// <summary>
/// An effect's colour as three values (r, g, b), and the ways a slot's colour changes over the time
/// since its fill (Function): Lerp goes from x to y in a second, PowerIncrease grows by powers of x
/// up to y, PowerDecrease fades from where it is to nothing in a second, Combine takes another
/// slot's colour.
/// </summary>
public struct Color3f
{
	public float r;
	public float g;
	public float b;

	public delegate Color3f Function(Color3f current, float2 values, Color3f other, float time);

	public Color3f(float value)
	{
		r = g = b = value;
	}

	public static Color3f Lerp(Color3f current, float2 values, Color3f other, float time)
	{
		return new Color3f(Mathf.Lerp(values.x, values.y, time));
	}

	public static Color3f PowerIncrease(Color3f current, float2 values, Color3f other, float time)
	{
		return new Color3f(Mathf.Min(Mathf.Pow(values.x, time), values.y));
	}

	public static Color3f PowerDecrease(Color3f current, float2 values, Color3f other, float time)
	{
		return new Color3f(current.r * Mathf.Clamp01(1 - time));
	}

	public static Color3f Combine(Color3f current, float2 values, Color3f other, float time)
	{
		return other;
	}
}

/// <summary>
/// Two values (x, y): from and to of an effect's change; minusOne (-1, -1) starts from where it is.
/// </summary>
public struct float2
{
	public float x;
	public float y;

	public static readonly float2 minusOne = new float2(-1, -1);

	public float2(float x, float y)
	{
		this.x = x;
		this.y = y;
	}
}
