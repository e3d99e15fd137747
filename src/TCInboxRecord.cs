/*
 * One inbox entry as the server sends it. Setup parses a JSON object string with LitJson and
 * copies each field by name, casting messageType's integer to the enum. Before Setup, name is
 * "Unknown" and level is 1; Setup overwrites both.
 */
using LitJson;

public class TCInboxRecord
{
	public enum MessageType
	{
		Request_Stamina,
		Gift_Stamina,
		SendBack_Stamina
	}
	
	public int fromUid;

	public string name = "Unknown";
	
	public int level = 1;

	public int monsterID;

	public int monsterLevel;

	public int toUid;

	public int itemId;

	public int itemAmount;

	/// <summary>
	/// The sort key in InboxManager, and the text the inbox shows as timeLeft.
	/// </summary>
	public int expireDate;

	public string iconUrl;

	public int itemInboxId;

	public bool hasSent;

	public TCInboxRecord.MessageType messageType;

	/// <summary>
	/// Reads the record from the server's form of it: a JSON object of these fields.
	/// </summary>
	public void Setup(string serializedString)
	{
		// Every key must be present with the right JSON type; otherwise a cast throws partway,
		// leaving the fields before it already set.
		JsonData record = JsonMapper.ToObject(serializedString);
		this.fromUid = (int)record["fromUid"];
		this.name = (string)record["name"];
		this.level = (int)record["level"];
		this.monsterID = (int)record["monsterID"];
		this.monsterLevel = (int)record["monsterLevel"];
		this.toUid = (int)record["toUid"];
		this.itemId = (int)record["itemId"];
		this.itemAmount = (int)record["itemAmount"];
		this.expireDate = (int)record["expireDate"];
		this.iconUrl = (string)record["iconUrl"];
		this.itemInboxId = (int)record["itemInboxId"];
		this.hasSent = (bool)record["hasSent"];
		// The enum cast is unchecked: 1 gives Gift_Stamina, and 5 gives an undefined value without
		// any error.
		this.messageType = (TCInboxRecord.MessageType)(int)record["messageType"];
	}
}
