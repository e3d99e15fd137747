/// <summary>
/// The fixed data of an item kind: the image its icon is named after.
/// </summary>
public class ItemDataMaster
{
	public enum Type
	{
		EXP, HP, ATTACK, RECOVER
	}

	public string image;

	/// <summary>
	/// The master of the item kind; its image is the kind's number.
	/// </summary>
	public static ItemDataMaster Set(Type type)
	{
		return new ItemDataMaster { image = ((int)type).ToString() };
	}
}
