/*
 * A passive that at the end of each whole round raises the player's extra gem-moving time by a
 * share of the base move time, never past a cap, and scales team attack before every player
 * attack. The time actually added is summed so that DeActivate can subtract it from the stat after
 * unsubscribing.
 */
using UnityEngine;
using System;

public class AddMoveGemTimeAndAttack : PassiveSkill2
{
    private PlayerMonsterInstance _caster;
    private float _extraTimeRate;
    private float _attackRate;
    private float increasedTime;
    private float _totalIncreasedTime;

    public AddMoveGemTimeAndAttack(float extraTimeRate, float attackRate, int groupID) : base(groupID)
    {
        _extraTimeRate = extraTimeRate;
        _attackRate = attackRate;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;

        SkillInstance.endWholeRoundEvent += EndWholeRoundFunc;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.endWholeRoundEvent -= EndWholeRoundFunc;
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1] -= _totalIncreasedTime;
        _totalIncreasedTime = 0;
    }

    private void EndWholeRoundFunc()
    {
        // cong them time de gem roi chong
        increasedTime = (float)Math.Round(Mathf.Min(ConfigPuzzleDamage.MOVEGEM_TIME * _extraTimeRate,
            PlayerDataManager.DefaultMaxExtraTimeTurnGem - PlayerDataManager.ExtraTimeTurnGem), 2);
        // The increase is the smaller of MOVEGEM_TIME times the rate and the room left below
        // DefaultMaxExtraTimeTurnGem, rounded to two places; e.g. base 5 times 0.1 is 0.5, and
        // with 0.3 room left it gives 0.3. When the time already exceeds the cap the room is
        // negative, so this clamps it to 0.
        increasedTime = Mathf.Max(increasedTime, 0);

        float oldExtraTime = (float)PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1];
        PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1] = (float)Math.Round((oldExtraTime + increasedTime), 2);
        // Only the amount actually added is totalled, so DeActivate removes what this skill gave
        // and no more.
        _totalIncreasedTime += increasedTime;
    }

    private void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_attackRate, _caster);
    }
}
