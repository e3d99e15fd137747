/// <summary>
/// The items' master data: their kinds.
/// </summary>
public class ItemDataMaster
{
	public enum Type
	{
	}
}
