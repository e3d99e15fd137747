/// <summary>
/// Card combining (upgrade) and its last result.
/// </summary>
public static class Combine {
	public enum CombineResult {
		NORMAL
	}

	public static CombineResult combineResult;
}
