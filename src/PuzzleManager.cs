public class PuzzleManager
{
	public static void _resetState()
	{
	}
}
