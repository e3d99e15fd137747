/*
 * An active skill that counts the slidable gems of one element and turns that element's gems into
 * hearts. After one frame, if the enemy is alive, it plays the animation and deals forced damage
 * based on that count. Level-2 gems are put back afterwards in every case.
 */
using UnityEngine;
using System.Collections;

public class EraseGemAndDamage : ActiveSkill
{
    private int _eraseElement;

    public EraseGemAndDamage(int eraseElement, int damageElement) :
        base(SkillDescription.getActiveSkillID_EraseGemAndDamage(eraseElement, damageElement))
    {
        this._eraseElement = eraseElement;
    }

    public override void Activate(PlayerMonsterInstance playerMonster)
    {
        PuzzleGem tempGem;
        int changeLv2Count = 0;
        for (int i = 0; i < lab.puzzleManager.JCompletePuzzle.Count; i++)
        {
            tempGem = lab.puzzleManager.JCompletePuzzle[i];
            if (!tempGem.JIsSlidable)
                continue;

            if (tempGem.JElement != _eraseElement)
                continue;

            ++changeLv2Count;
        }

        // The damage percent is the heart drop effect times the caster's active skill extent,
        // fixed before the coroutine starts.
        StartCoroutine(EraseAndDamage(playerMonster,
            lab.playerDamageManager.PUZZLE_DROP_EFFECT[ConfigPuzzle.HP] * playerMonster.PlayerMonster.JActySkillExtent,
            changeLv2Count));
    }

    IEnumerator EraseAndDamage(PlayerMonsterInstance playerMonster, float damagePercent, int changeLv2Count)
    {
        lab.puzzleManager.changePuzzleElementToHeart(_eraseElement);
		// Waits one frame after the conversion before checking whether the enemy is alive.
		yield return null;
        if (lab.enemyInstance.JIsAlive())
        {
            lab.playPlayerActiveSkillAnimation(playerMonster.JFaceMaterial, 4);
            // The damage is count × 3 × the erased element's attack × percent; e.g. 4 gems, attack
            // 100 and percent 1.5 give 1800.
            KillInstance.instance.AlterToEnemyDamageForced(changeLv2Count * 3 *
                                (lab.playerDamageManager.attackType[_eraseElement] * damagePercent));
        }
        lab.puzzleManager.changeAllPuzzleLv2Back();
    }
}
