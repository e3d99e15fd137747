/*
 * A passive that scales team attack before each player attack by a percentage chosen from an array
 * by a counter, and saves and loads that counter with the battle state.
 */
using UnityEngine;

public class NoAttackAddDamage : PassiveSkill2
{
    private int[] _damagePercent;
    private int numOfTurnWithoutAttack;
    private PlayerMonsterInstance _caster;

    public NoAttackAddDamage(int[] damagePercent, int groupID) : base(groupID)
    {
        this._damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        this._caster = caster;
        numOfTurnWithoutAttack = 0;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    private void PerformPlayerAttackFunc()
    {
        if (numOfTurnWithoutAttack < _damagePercent.Length)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent[numOfTurnWithoutAttack], _caster);

        // The counter rises by one per attack and stops at the last index, so the final percentage
        // repeats; e.g. a three-entry array uses entries 0, 1, 2, 2, 2.
        numOfTurnWithoutAttack = Mathf.Min(numOfTurnWithoutAttack + 1, _damagePercent.Length - 1);
    }

    public override void Save(int[] intArray, ref int intArrayCounter)
    {
        // Writes one int and advances the shared counter, so Load must read the same slot in the
        // same order.
        intArray[intArrayCounter++] = numOfTurnWithoutAttack;
    }

    public override void Load(int[] intArray, ref int intArrayCounter)
    {
        numOfTurnWithoutAttack = intArray[intArrayCounter++];
    }
}
