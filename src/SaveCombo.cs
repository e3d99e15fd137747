/*
 * Starts a status that carries each round's combo count into the next player round.
 */
using UnityEngine;

public class SaveCombo : PlayerStatusActiveSkill {
	public SaveCombo (int numOfTurn, int id) {
		_numOfTurn = numOfTurn;
		_id = id;
	}
	
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		new SaveComboStatus(_numOfTurn, _id).Activate();
	}
}
