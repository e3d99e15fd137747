/// <summary>
/// UI text helpers.
/// </summary>
public static class SFUIUtils {
	/// <summary>
	/// The level text of a monster card: "None" for level -1, "Lv.MAX" at the maximum level.
	/// </summary>
	public static string GetMonsterTextLevel(int level, int maxLevel) {
		if (level == -1)
			return "None";
		if (level >= maxLevel)
			return "Lv.MAX";
		return "Lv." + level;
	}
}
