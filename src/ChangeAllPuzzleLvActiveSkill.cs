/// <summary>
/// An active skill that raises every gem on the board to level 2 through the puzzle manager, then
/// always plays the skill sound and the caster's face animation.
/// </summary>
public class ChangeAllPuzzleLvActiveSkill : ActiveSkill
{
    public ChangeAllPuzzleLvActiveSkill() : base(SkillDescription.activeSkillID_ChangeToAllLvGemActiveSkill)
    {
    }

    public override void Activate(PlayerMonsterInstance playerMonster)
    {
        lab.puzzleManager.changeAllPuzzleToLv2();

        Labyrinth.audioManager.PlayOneShot(Labyrinth.audioManager.skillGreenFlower3);

        lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 0);
    }
}
