/// <summary>
/// The gems' moves: movingTime is how long a moving gem waits before it starts (none unless a mode
/// sets it).
/// </summary>
public static class MadManager
{
	public static float movingTime;
}
