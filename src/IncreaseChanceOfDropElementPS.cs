/*
 * Adds an enlarged copy of the target element's gem color to the battle's gem pool while the
 * battle controller stays activated, then removes that same entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IncreaseChanceOfDropElementPS : PartySkill
{
	private int _multiplyPoolBy;
	private int _increaseTargetBy;

	public IncreaseChanceOfDropElementPS(int multiplyPoolBy, int increaseTargetBy)
	{
		_implementedSkillID = (int)TrainerBook.SkillType.IncreaseChanceOfDropElement;
		_multiplyPoolBy = multiplyPoolBy;
		_increaseTargetBy = increaseTargetBy;
	}

	public override void Activate(int num, List<int> cardIDs, int id)
	{
		base.Activate(num, cardIDs, id);

		StartCoroutine(PerformSkill());
	}

	IEnumerator PerformSkill()
	{
		Match3.GemColorType tmpColorTarget = GemAI.TypeColor[_elementTarget];

		// The new weight is the old weight times _multiplyPoolBy plus _increaseTargetBy: a weight
		// of 10 with factors 2 and 3 becomes 23.
		Match3.GemColorType tmpNewColorTarget = new Match3.GemColorType(tmpColorTarget.color, tmpColorTarget.weight * _multiplyPoolBy + _increaseTargetBy);

		_battleController.SetNewGemPool( tmpNewColorTarget);

		// Waits one frame at a time until _activated turns false.
		while(_battleController._activated == true)
			yield return null;

		_battleController.RemoveSpecificGemPool( tmpNewColorTarget);
	}

	public override void DeActivate()
	{
		ForceStop();
	}
}
