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
		public const string contactGameIssue = "gameIssue";
		public const string contactAccountIssue = "accountIssue";

		public static class page
		{
			public const string gamePlay_Home_diamond = "gamePlay/home/diamond";
			public const string preference_changeName = "preference/changeName";
			public const string preference_ContactUs = "preference/contactUs";
			public const string preference_credits = "preference/credits";
			public const string preference_gameCenter = "preference/gameCenter";
			public const string manual_Page1 = "preference/manual/1";
			public const string manual_Page2 = "preference/manual/2";
			public const string manual_Page3 = "preference/manual/3";
			public const string manual_Page4 = "preference/manual/4";
			public const string manual_Page5 = "preference/manual/5";
			public const string manual_Page6 = "preference/manual/6";
			public const string manual_Page = "preference/manual/page";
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
		public static class ModelLog
		{
			/// <summary>
			/// A floor entered: its area, stage and floor.
			/// </summary>
			public static void LogMissionStageFloorIn(int areaId, int stageNo, int floorNo)
			{
				Debug.Log("[Tracking] floor in " + areaId + "/" + stageNo + "/" + floorNo);
			}

			/// <summary>
			/// A floor left: cleared (won), or quit.
			/// </summary>
			public static void LogMissionStageFloorOut(int areaId, int stageNo, int floorNo, bool cleared)
			{
				Debug.Log("[Tracking] floor out " + areaId + "/" + stageNo + "/" + floorNo + (cleared ? " cleared" : " quit"));
			}
		}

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
