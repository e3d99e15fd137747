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
		activeSkillType = SkillDescription.ChangePuzzleGemBaseOnCD;
		_element = element;
		_maxNumChangeGem = maxNumChangeGem;
		_basedOnCD = basedOnCD;
	}
	
	/// <summary>
	/// Clears the pool counters so an earlier activation does not carry into the next.
	/// </summary>
	public override void ResetSkill(){
		firstPriorityPoolCounter = secondPriorityPoolCounter = thirdPriorityPoolCounter = forthPriorityPoolCounter = finalPoolCounter = 0;
	}

	/// <summary>
	/// Gems of other elements, picked at random, turn into the element: level-one gems before
	/// level-two ones, other elements before hearts. As many as _maxNumChangeGem, or with basedOnCD
	/// one for each round of the caster's cooldown.
	/// </summary>
	public override void Activate (PlayerMonsterInstance playerMonster)
	{
		ResetSkill();
		PuzzleGem[] gems = lab.puzzleManager.gems;
		if (finalPool == null) {
			firstPriorityPool = new int[gems.Length];
			secondPriorityPool = new int[gems.Length];
			thirdPriorityPool = new int[gems.Length];
			forthPriorityPool = new int[gems.Length];
			finalPool = new int[gems.Length];
		}
		for (int pos = 0; pos < gems.Length; pos++) {
			if (gems[pos].element == _element)
				continue;
			if (gems[pos].element != ConfigPuzzle.HEART) {
				if (gems[pos].lv < 2)
					firstPriorityPool[firstPriorityPoolCounter++] = pos;
				else
					secondPriorityPool[secondPriorityPoolCounter++] = pos;
			} else if (gems[pos].lv < 2)
				thirdPriorityPool[thirdPriorityPoolCounter++] = pos;
			else
				forthPriorityPool[forthPriorityPoolCounter++] = pos;
		}
		round = _basedOnCD ? int.Parse(playerMonster.card.normalSkill.active_CD) : _maxNumChangeGem;
		int num = Mathf.Clamp(round, minNum, _maxNumChangeGem);
		Pick(firstPriorityPool, firstPriorityPoolCounter, num);
		Pick(secondPriorityPool, secondPriorityPoolCounter, num);
		Pick(thirdPriorityPool, thirdPriorityPoolCounter, num);
		Pick(forthPriorityPool, forthPriorityPoolCounter, num);
		for (int i = 0; i < finalPoolCounter; i++)
			gems[finalPool[i]].changeElement(_element);
		if (finalPoolCounter == 0)
			return;
		Labyrinth.audioManager.PlayOneShot(Labyrinth.audioManager.skillGreenFlower3);
		lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 0);
	}
	
	/// <summary>
	/// Gems of a pool, picked at random, go to the final pool until it holds num.
	/// </summary>
	void Pick(int[] pool, int count, int num) {
		while (count > 0 && finalPoolCounter < num) {
			int pick = Random.Range(0, count);
			finalPool[finalPoolCounter++] = pool[pick];
			pool[pick] = pool[--count];
		}
	}	
	
	/// <summary>
	/// Save and Load must use the same order of fields.
	/// </summary>
	public override void Save(int[] saveArray, ref int saveArrayCounter) {
	}
	
	public override void Load(int[] saveArray, ref int saveArrayCounter) {
	}
}
