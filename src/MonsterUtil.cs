/// <summary>
/// Helpers on monster ids.
/// </summary>
public static class MonsterUtil {
	/// <summary>
	/// Whether the monster is a cover monster, shown by its avatar. The build has no list of
	/// cover monsters, so none is.
	/// </summary>
	public static bool IsCover(int monsterId) {
		return false;
	}
}
