/*
 * One gift row of the inbox, filled by LeaderBoardInBoxDataManager.SetUsers from a TCInboxRecord:
 * sendNum is the item amount, timeLeft is expireDate as a decimal string, and isCollected starts
 * false.
 */
using UnityEngine;

public class LeaderBoardInBoxData
{
	public int UID;

	public int sendNum;

	public string timeLeft;

	public bool isCollected;

	public string userName;

	public string url;

	public int mainIconId;

	public Texture2D profilePicTexture;

	public tk2dSpriteCollectionData profileCollectionData;

	public int itemId;

	public LeaderBoardInBoxData()
	{
	}

	public void SetupUser(int UID, string userName, string url, int mainIconId, int sendNum, string timeLeft, int itemId, bool isCollected)
	{
		this.UID = UID;
		this.userName = userName;
		this.url = url;
		this.mainIconId = mainIconId;
		this.sendNum = sendNum;
		this.timeLeft = timeLeft;
		this.itemId = itemId;
		this.isCollected = isCollected;
	}
}
