/*
 * Names five random sequences as indices 0 to 4 into _additionalSeed, which holds one seed per
 * sequence; SetSeedForAll writes the same seed into every slot.
 */
using UnityEngine;

public class RandLib
{
	public const int parrySequence = 0;
	public const int bossSqeuence = 1;
	public const int criticalHitPSSequence = 2;
	public const int enemyCDSequence = 3;
	public const int activeSkillSequence = 4;

	public static int[] _additionalSeed = new int[5];
	public static float[] _randomArray = null;

	/// <summary>
	/// Gives every sequence the same seed.
	/// </summary>
	public static void SetSeedForAll(int seed)
	{
		for(int i=0; i<_additionalSeed.Length; i++)
		{
			_additionalSeed[i] = seed;
		}
	}
}
