
public class TCInboxRecord
{
	/// <summary>
	/// Stamina message kinds exchanged between friends.
	/// </summary>
	public enum MessageType
	{
		Request_Stamina,
		Gift_Stamina,
		SendBack_Stamina
	}
	
	public int fromUid;

	/// <summary>
	/// Defaults used when the record leaves these fields unset.
	/// </summary>
	public string name = "Unknown";
	
	public int level = 1;

	public int monsterID;

	public int monsterLevel;

	public int toUid;

	public int itemId;

	public int itemAmount;

	/// <summary>
	/// Passed through ToString, so the row shows the raw number.
	/// </summary>
	public int expireDate;

	public string iconUrl;

	public int itemInboxId;

	public bool hasSent;

	public TCInboxRecord.MessageType messageType;

	public void Setup(string serializedString)
	{
	}
}
