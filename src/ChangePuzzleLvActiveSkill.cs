using UnityEngine;

/// <summary>
/// Raises the level of gems of one element through changePuzzleElementToLv2. It plays the sound
/// and animation every time, whatever the result.
/// </summary>
public class ChangePuzzleLvActiveSkill : ActiveSkill
{
    private int _element;

    public ChangePuzzleLvActiveSkill(int element) : base(SkillDescription.activeSkillID_ChangePuzzleLv)
    {
        this._element = element;
    }

    public override void Activate(PlayerMonsterInstance playerMonster)
    {
        lab.puzzleManager.changePuzzleElementToLv2(_element);

        Labyrinth.audioManager.PlayOneShot(Labyrinth.audioManager.skillGreenFlower3);

        lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 0);
    }
}
