/*
 * A skill outcome that, before each player attack while its condition holds, scales the attack of
 * team members of each listed race and then reports execution.
 */
using UnityEngine;

public class SO_IncreaseRaceAbility : SkillOutcome
{
    private int[] _race;
    private float _attackRate;
    private PlayerMonsterInstance _playerMonsterInstance;

    public SO_IncreaseRaceAbility(int[] race, float attackRate)
    {
        _race = race;
        _attackRate = attackRate;
    }

    protected override void Activate(PlayerMonsterInstance playerMonsterInstance)
    {
        _playerMonsterInstance = playerMonsterInstance;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate()
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    private void PerformPlayerAttackFunc()
    {
        if (_isValidDelegate())
        {
            for (int i = 0; i < _race.Length; i++)
                SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_attackRate, null, _race[i]);
            Excuted(_playerMonsterInstance);
        }
    }
}
