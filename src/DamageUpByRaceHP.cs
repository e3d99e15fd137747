/*
 * A passive for one race that adds or removes a stat buff on the caster depending on the lead
 * monster's HP ratio, and scales attack before each player attack. HP is checked on entering a
 * battle zone and after every HP change, and both of these go through GetAlterPlayerHPFunc.
 * DeActivate unsubscribes the handlers and removes the buff.
 */
using UnityEngine;

public class DamageUpByRaceHP : PassiveSkill2
{
    private int _race;
    private float _damagePercent;
    private float _hpPercent;
    private PlayerMonsterInstance _caster;

    public DamageUpByRaceHP(int race, float hpPercent, float damagePercent) : 
        base(SkillDescription.getGroupID_DamageUpByRaceHP(race))
    {
        _race = race;
        _damagePercent = damagePercent;
        _hpPercent = hpPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.enterBattleZoneEvent += EnterBattleZoneFunc;
        SkillInstance.getAlterPlayerHPEvent += GetAlterPlayerHPFunc;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.enterBattleZoneEvent -= EnterBattleZoneFunc;
        SkillInstance.getAlterPlayerHPEvent -= GetAlterPlayerHPFunc;
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        _caster.RemoveStatBuffSkill(SkillDescription.getGroupID_DamageUpByRaceHP(_race),
            _damagePercent, 0, 0, 0, 0, 0);
    }

    private void EnterBattleZoneFunc()
    {
        // Passes 0 as the magnitude, which the handler ignores, reading only the current HP.
        GetAlterPlayerHPFunc(0);
    }

    private void GetAlterPlayerHPFunc(float magnitude)
    {
        // Reads the first player monster's HP. At or below _hpPercent of its max HP the buff is
        // removed, and above that it is added; e.g. with 0.5 and 400 of 1000 HP it is removed.
        // Both branches skip a caster whose CachedRace equals _race.
        if (SkillInstance.lab.playerMonsterInstArray[0].JCurHP <= _hpPercent * SkillInstance.lab.playerMonsterInstArray[0].PlayerMonster.JHP)
        {
            if (_caster.CachedRace != _race)
                _caster.RemoveStatBuffSkill(SkillDescription.getGroupID_DamageUpByRaceHP(_race),
                    _damagePercent, 0, 0, 0, 0, 0);
        }
        else
        {
            if (_caster.CachedRace != _race)
                _caster.AddStatBuffSkill(SkillDescription.getGroupID_DamageUpByRaceHP(_race),
                    _damagePercent, 0, 0, 0, 0, 0);
        }
    }

    private void PerformPlayerAttackFunc()
    {
        // A caster of another race passes itself, so MultiplyPlayerDamageBeforeAttack returns
        // early unless it is the caster registered with ReInitHelper.
        if (_caster.CachedRace != _race)
        {
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
        }
        else
        {
            // With no caster passed, this scales whichever caster is registered.
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent);
        }
    }
}
