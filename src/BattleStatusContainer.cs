using System.Collections.Generic;

/// <summary>
/// The battle's status effects by id, each with its number (a poison's hits ...); a new effect
/// takes the first id not in use.
/// </summary>
public class BattleStatusContainer
{
	public static BattleStatusContainer instance = new BattleStatusContainer();

	Dictionary<int, int> _data = new Dictionary<int, int>();

	public int getAvailableId()
	{
		int id = 0;
		while (_data.ContainsKey(id))
			id++;
		return id;
	}

	public void addData(int id, int number)
	{
		_data[id] = number;
	}
}
