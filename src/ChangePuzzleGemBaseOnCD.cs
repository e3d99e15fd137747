using UnityEngine;

/// <summary>
/// Changes puzzle gems to the given element; with basedOnCD the number changed depends on cooldown,
/// at least minNum and at most _maxNumChangeGem.
/// </summary>
public class ChangePuzzleGemBaseOnCD : ActiveSkill {
	const int minNum = 1;
	
	int _element;
	int round;
	int _maxNumChangeGem;
	bool _basedOnCD;
	
	//for counters
	int[] firstPriorityPool;
	int firstPriorityPoolCounter;
	
	int[] secondPriorityPool;
	int secondPriorityPoolCounter;
	
	int[] thirdPriorityPool;	
	int thirdPriorityPoolCounter;
	
	int[] forthPriorityPool;
	int forthPriorityPoolCounter;	
	
	int[] finalPool;
	int finalPoolCounter;
	
	public ChangePuzzleGemBaseOnCD (int element, int maxNumChangeGem, bool basedOnCD) {
	}
	
	/// <summary>
	/// Clears the pool counters so an earlier activation does not carry into the next.
	/// </summary>
	public override void ResetSkill(){
	}

	public override void Activate (PlayerMonsterInstance playerMonster)
	{
	}	
	
	/// <summary>
	/// Save and Load must use the same order of fields.
	/// </summary>
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
	
	public override void Load(int[] saveArray, ref int saveArrayCounter) {
	}
}
