/// <summary>
/// What the card screens show of a card's kind.
/// </summary>
public static class CardUIUtility {
	/// <summary>
	/// The races, in the order of Monster.RacialType.
	/// </summary>
	public enum RACE {
		NONE, HUMAN, MONSTER, FAIRY, DRAGON, GOD, EVOLVE, UPGRADE, DEVIL, BONUS
	}

	/// <summary>
	/// The parts of a card's text.
	/// </summary>
	public enum Component {
		DESC
	}

	/// <summary>
	/// The race's icon in the tribe icons.
	/// </summary>
	public static string GetTribeSpriteName(RACE race) {
		return "icon_tribe_" + race.ToString().ToLower();
	}
}
