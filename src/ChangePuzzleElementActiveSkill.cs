/*
 * An active skill that converts the gems of one element to another. Only when at least one gem
 * changed does it play the sound, set the target element's gems to level 2 or to non-level-2
 * according to the flag, and play the animation.
 */
using UnityEngine;

public class ChangePuzzleElementActiveSkill : ActiveSkill
{
    private int _fromElement;
    private int _toElement;
    private bool _changeToLv2;

    /// <summary>
    /// changeToLv2 defaults to false, so a caller that omits it gets the target element's gems set
    /// to non-level-2 by the else branch.
    /// </summary>
    public ChangePuzzleElementActiveSkill(int fromElement, int toElement, bool changeToLv2 = false) :
        base(SkillDescription.ChangeTheGemTypeActiveSkill)
    {
        this._fromElement = fromElement;
        this._toElement = toElement;
        this._changeToLv2 = changeToLv2;
    }

    public override void Activate(PlayerMonsterInstance playerMonster)
    {
        if (lab.puzzleManager.changePuzzleElement(_fromElement, _toElement) > 0)
        {
            Labyrinth.audioManager.PlayOneShot(Labyrinth.audioManager.skillGreenFlower3);

            if (_changeToLv2)
            {
                lab.puzzleManager.changePuzzleElementToLv2(_toElement);
            }
            else
            {
                lab.puzzleManager.changePuzzleToNonLv2(_toElement);
            }

            lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 0);
        }
    }
}
