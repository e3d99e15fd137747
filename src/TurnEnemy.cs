using UnityEngine;

/// <summary>
/// Enemy-status skill that changes when targeted enemies act, for a number of turns.
/// </summary>
public class TurnEnemy : EnemyStatusActiveSkill {
	public TurnEnemy (int numOfTurn, int id) {
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}
}
