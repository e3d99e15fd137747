using System.Collections;

/// <summary>
/// Coroutines that wait for a condition.
/// </summary>
public static class CoroutineUtil
{
	public static IEnumerator WaitForTrue(System.Func<bool> condition)
	{
		while (!condition())
			yield return null;
	}

	public static IEnumerator WaitForFalse(System.Func<bool> condition)
	{
		while (condition())
			yield return null;
	}
}
