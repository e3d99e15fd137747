/*
 * An active skill that turns the gems of two elements into a third, playing the sound and
 * animation only if some gem changed.
 */
using UnityEngine;

public class Change2PuzzleElementActiveSkill : ActiveSkill
{
	private int _fromElement;
	private int _from2Element;
	private int _toElement;
	
	public Change2PuzzleElementActiveSkill(int fromElement, int from2Element, int toElement) : 
        base(SkillDescription.ChangeTheGemType2ActiveSkill)
	{
		_fromElement = fromElement;
		_from2Element = from2Element;
		_toElement = toElement; 
	}
	
	public override void Activate(PlayerMonsterInstance playerMonster)
	{
        // The single | runs both conversions even when the first one already changed gems, where
        // || would skip the second.
        if (lab.puzzleManager.changePuzzleElement(_fromElement, _toElement) > 0 |
            lab.puzzleManager.changePuzzleElement(_from2Element, _toElement) > 0)
        {
            Labyrinth.audioManager.PlayOneShot(Labyrinth.audioManager.skillGreenFlower3);

            lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 0);
		}
	}
}
