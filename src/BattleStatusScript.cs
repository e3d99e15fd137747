using UnityEngine;

/// <summary>
/// A status icon of the battle: the monsters it shows (by place) and the key of its text.
/// </summary>
public class BattleStatusScript : MonoBehaviour
{
	public PlayerMonsterData[] displayMonsters = new PlayerMonsterData[3];

	public int textKey;

	public void setDisplayMonster(int index, PlayerMonsterData playerMonsterData)
	{
		displayMonsters[index] = playerMonsterData;
	}

	public void setTextKey(int key)
	{
		textKey = key;
	}
}
