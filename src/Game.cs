using UnityEngine;

/// The game's clock and the card filters the screens share.
public static class Game {
	public static float time {
		get { return Time.time; }
	}

	public static float timeInSeconds {
		get { return Time.time; }
	}

	public enum SortBy {
		Level
	}

	public class SelectCardFilter {
		public SortBy SortBy;
	}

	/// A bonus on offer, with its text.
	public class Bonus {
		public string bonusText;
	}

	[System.Serializable]
	public class RuntimeData {
	}
}
