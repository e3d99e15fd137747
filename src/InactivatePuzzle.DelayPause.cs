using System.Collections;
using UnityEngine;

public partial class InactivatePuzzle
{
	/// <summary>
	/// The darkened board pauses the battle once its darkening has had the given time.
	/// </summary>
	static IEnumerator DelayPause(float time)
	{
		yield return new WaitForSeconds(time);
		PauseManager.RegisterPause("InactivatePuzzle");
	}
}
