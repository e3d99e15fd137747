/// <summary>
/// How a monster profile opens: its mode, and the kind of data it is opened with.
/// </summary>
public static class MonsterInfoData
{
	public enum M_MODE
	{
		RANKING,
	}

	public enum OpType
	{
		MONSTER_INFO_DATA_MODE_RANKING,
	}

	public static OpType testOpType;
}
