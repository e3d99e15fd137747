/*
 * A passive that, while active, adds a fixed amount to the player's extra gem-moving time at the
 * end of every whole round and scales the team's attack by a percentage before each player attack.
 * Activate stores the caster and subscribes both handlers; DeActivate unsubscribes them and takes
 * back the whole amount added since activation.
 */
using UnityEngine;
using System;

public class AddAttack_moveGemTime : PassiveSkill2
{
    private float _addedTime;
    private float _damagePercent;
    private float _totalAddedTime;
    private PlayerMonsterInstance _caster;

    public AddAttack_moveGemTime(float damageRate, float addedTime) : base(SkillDescription.groupID_AddAttack_moveGemTime)
    {
        _damagePercent = damageRate;
        _addedTime = addedTime;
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
        // Takes off the running total this skill added, e.g. 0.5 per round over three rounds
        // removes 1.5, then zeroes it for a later activation.
        PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1] -= _totalAddedTime;
        _totalAddedTime = 0;
    }

    private void EndWholeRoundFunc()
    {
        // cong them time de gem roi chong
        float oldExtraTime = (float)PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1];
        // Rounded to two decimals, so 1.2 plus 0.35 stores 1.55.
        PlayerDataManager.PLAYER_STAT_AR[((int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM) - 1] = (float)Math.Round((oldExtraTime + _addedTime), 2);
        _totalAddedTime += _addedTime;
    }

    private void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
    }
}
