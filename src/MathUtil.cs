/// <summary>
/// Arithmetic helpers.
/// </summary>
public static class MathUtil
{
	public static float divideAndGetFloat(float dividend, float divisor)
	{
		return dividend / divisor;
	}
}
