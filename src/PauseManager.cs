using System.Collections.Generic;

/// <summary>
/// The battle's pause: each reason registers a pause and UnPause lifts them; while it is paused the
/// board takes no move.
/// </summary>
public class PauseManager
{
	public static PauseManager instance = new PauseManager();

	List<string> _reasons = new List<string>();

	public bool isPaused
	{
		get { return _reasons.Count > 0; }
	}

	public static void RegisterPause(string reason)
	{
		instance._reasons.Add(reason);
	}

	public void UnPause()
	{
		_reasons.Clear();
	}
}
