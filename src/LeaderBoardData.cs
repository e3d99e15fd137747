/*
 * One ranking row for LeaderBoardItem, built by LeaderBoardDataGroup.SetUsers from each
 * TCRankingRecord. SetupUser copies the fields, derives a cache path from a non-empty url, and
 * marks the row as the player's own when its UID matches the signed-in user's.
 */
using System.Collections.Generic;
using UnityEngine;

public class LeaderBoardData
{
	public string cachePath;

	public bool isSelf;

	/// <summary>
	/// LeaderBoardItem.Content turns this into isActive_L2 = !isSent, which decides whether the
	/// send button is live.
	/// </summary>
	public bool isSent;

	public int UID;

	/// <summary>
	/// Comes from the record's floorIndex; LeaderBoardItem shows it padded to two digits when below
	/// 10.
	/// </summary>
	public int idx;

	public int level;

	public int stage;

	public int stageLevel;

	/// <summary>
	/// Comes from the record's maxDamage.
	/// </summary>
	public int maxAtt;

	public string userName;

	public string url;

	public string floorName;

	public string floorDescription;

	public int mainIconId;

	/// <summary>
	/// Not set by SetupUser. LeaderBoardItem parses each id with int.Parse, so every entry must be
	/// numeric.
	/// </summary>
	public string[] teamIds;

	/// <summary>
	/// Destroyed explicitly by LeaderBoard.OnDestroy.
	/// </summary>
	public Texture2D profilePicTexture;

	public tk2dSpriteCollectionData profileCollectionData;

	/// <summary>
	/// The level of the player's main monster (stageLevel).
	/// </summary>
	public int monsterLevel {
		get { return this.stageLevel; }
	}

	public LeaderBoardData() {
	}

	public void SetupUser(int UID, string userName, string url, string floorName, string floorDescription, int mainIconId, int idx, int level, int stage, int stageLevel, int maxAtt, bool isSent) {
		// Cleared first so that an object set up again does not keep an earlier self flag.
		this.isSelf = false;
		this.UID = UID;
		this.userName = userName;
		this.url = url;
		this.floorName = floorName;
		this.floorDescription = floorDescription;
		this.mainIconId = mainIconId;
		this.idx = idx;
		this.level = level;
		this.stage = stage;
		this.stageLevel = stageLevel;
		this.maxAtt = maxAtt;

		if (!string.IsNullOrEmpty(url)) 
		{
			// Set only for a non-empty url; otherwise cachePath keeps its earlier value, which is
			// null on a new object.
			this.cachePath = this.url.GetPath(false);
			this.url = url;
		}

		// A player is marked as self when their UID is the signed-in player's.
		if (UID == ServerCom.user.uid) 
		{
			this.isSelf = true;
		}

		this.isSent = isSent;
	}
}

public class LeaderBoardDataGroup
{
	public List<LeaderBoardData> users = new List<LeaderBoardData>();

	public LeaderBoardDataGroup()
	{
	}

	public void SetUsers(TCRankingRecord[] rankList)
	{
		// Rows are appended, so calling SetUsers twice lists every user twice. A null rankList
		// throws.
		for (int i = 0; i < rankList.Length; i++)
		{
			TCRankingRecord record = rankList[i];
			LeaderBoardData user = new LeaderBoardData();
			user.SetupUser(record.uid, record.name, record.iconUrl, record.floorName, record.floorDescription, record.monsterID, record.floorIndex, record.level, record.stageID, record.monsterLevel, record.maxDamage, record.hasSent);
			this.users.Add(user);
		}
	}
}
