using UnityEngine;

/// <summary>
/// The game's analytics: the pages the player walks through and the store's transactions, put in
/// the game's log.
/// </summary>
public static class Tracking
{
	public static class Tag
	{
		public const string separator = "/";

		public static class page
		{
			public const string gamePlay_Home_diamond = "gamePlay/home/diamond";
		}

		public static class ViewTracking
		{
			public static void TrackPath(string path)
			{
				Debug.Log("[Tracking] page " + path);
			}
		}
	}

	public static class Log
	{
		public static class GameLog
		{
			/// <summary>
			/// A store transaction: its kind and count, the diamonds it cost and those left after it.
			/// </summary>
			public static void LogStoreTransaction(int type, int count, int diamonds, int diamondsAfter)
			{
				Debug.Log("[Tracking] store " + type + " x" + count + ": " + diamonds + " diamonds, " + diamondsAfter + " after");
			}
		}
	}
}
