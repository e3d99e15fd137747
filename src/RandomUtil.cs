using UnityEngine;

/// <summary>
/// Chance helpers.
/// </summary>
public static class RandomUtil
{
	/// <summary>
	/// True with the weight trueWeight against falseWeight: 50 and 50 is an even chance.
	/// </summary>
	public static bool randomBoolean(int trueWeight, int falseWeight)
	{
		return Random.Range(0, trueWeight + falseWeight) < trueWeight;
	}
}
