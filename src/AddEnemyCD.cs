using UnityEngine;

/// <summary>
/// The first argument is never used.
/// </summary>
public class AddEnemyCD : EnemyStatusActiveSkill {
	public AddEnemyCD (int notUsed, int id) {
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
