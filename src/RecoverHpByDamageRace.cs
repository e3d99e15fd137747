/*
 * A passive that heals the player from damage the leader's caster deals to living enemies of one
 * race, at _recoverPercent of that damage. Each hit's share is added to a static recoverCount,
 * which is cleared at every whole round end. With _canUp, the stored total heals only once it
 * would fill HP. Otherwise, with no max set each hit's share heals at once; with a max set,
 * healing happens only when HP plus the total reaches that fraction of max HP, after which hadMax
 * blocks further healing until the next Activate.
 */
using UnityEngine;

public class RecoverHpByDamageRace : PassiveSkill2
{
    private int _race;
    private float _recoverPercent;
    private float _maxRecoverPercent;
    /// <summary>
    /// Static, so all instances add to and clear the same total.
    /// </summary>
    private static float recoverCount;
    private bool hadMax = false;
    private bool _existingHp;
    private bool canHeal = true;
    private bool _canUp = false;

    /// <summary>
    /// phần hồi lượng hp khi gây damge lêm enemy thuộc tính race
    /// </summary>
    /// <param name="race"></param>
    /// <param name="recoverPercent"></param> ((%))
    /// <param name="existingHp"></param> existingHp true lunc nay hp ma>max thi ko hoi
    ///								 false moi lan gay damge deu hoi dc den + %recoverPercent hp
    public RecoverHpByDamageRace(int race, float recoverPercent, float maxRecoverPercent = 0, bool existingHp = false, bool canUp = false) : 
        base(SkillDescription.getGroupID_RecoverHpByDamageRace(race))
    {
        this._race = race;
        // The percent arguments are divided by 100, so a recoverPercent of 20 becomes 0.2.
        this._recoverPercent = recoverPercent/100;
        this._maxRecoverPercent = maxRecoverPercent/100;
        this._existingHp = existingHp;
        this._canUp = canUp;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        hadMax = false;
        canHeal = true;
        SkillInstance.getHurtDamageEvent += Recover;
        SkillInstance.endWholeRoundEvent += ReSetRecoverCount;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.getHurtDamageEvent -= Recover;
        SkillInstance.endWholeRoundEvent -= ReSetRecoverCount;
    }

    private void ReSetRecoverCount()
    {
        recoverCount = 0;
    }

	private void Recover (PlayerMonsterInstance attacker, EnemyInstance enemyInstance, float damage, int element, int attackType)
    {
        float totalDamage = 0;
        if (attacker != null)
        {
            // Only hits by LeaderSkill's caster of the enemy-attack or extend-attack types count
            // toward healing.
            if (attacker == LeaderSkill.instance.caster)
            {
                if (JUtility.AttackTypeMatch(attackType, AttackType.ENEMY_ATTACK_ENEMY)
                    || JUtility.AttackTypeMatch(attackType, AttackType.EXTENDATTACK_ENEMY))
                {
                    if (enemyInstance.JIsAlive() && damage > 0 && enemyInstance.enemy.race == _race)
                    {
                        // E.g. 500 damage at 0.2 adds 100 both to this hit's share and to the
                        // round total.
                        totalDamage += damage * _recoverPercent;
                        recoverCount += totalDamage;
                    }
                }
            }
        }
        // The healing branches run on every hurt event, including ones that added nothing.
        if(_canUp == true)
        {
            if (hadMax == true)
                return;
            if (SkillInstance.lab)
            {
                // Reaching full HP sets hadMax and drops the stored total; only Activate clears
                // hadMax.
                if (SkillInstance.lab.playerMonsterInstArray[0].JCurHP >= SkillInstance.lab.playerMonsterInstArray[0].JTotalHP)
                {
                    hadMax = true;
                    recoverCount = 0;
                }
            }
            float curHp = 0;
            if (SkillInstance.lab)
                curHp = SkillInstance.lab.playerMonsterInstArray[0].JCurHP;
            // The accumulated total heals only when it would reach max HP. After that the total is
            // cleared.
            if (recoverCount + curHp >= SkillInstance.lab.playerMonsterInstArray[0].JTotalHP)
            {
                SkillInstance.lab.Recover(recoverCount, true);
                recoverCount = 0;
            }
        }
        else
        {
            if (!canHeal)
                return;
            if (_maxRecoverPercent <= 0)
            {
                // While CSamSung is in its heal turn, the share is added to its pending heal
                // instead of healing now.
                if (CSamSung.instance.isInTurnOfHeal == true)
                    CSamSung.instance.heal = CSamSung.instance.heal + totalDamage;
                else
                    SkillInstance.lab.Recover(totalDamage, true);
                return;
            }
            if (hadMax == true)
                return;
            if (SkillInstance.lab)
            {
                if (SkillInstance.lab.playerMonsterInstArray[0].JCurHP >= _maxRecoverPercent * SkillInstance.lab.playerMonsterInstArray[0].JTotalHP)
                {
                    hadMax = true;
                    recoverCount = 0;
                }
            }
            float curHp = 0;
            if(SkillInstance.lab)
                curHp = SkillInstance.lab.playerMonsterInstArray[0].JCurHP;
            // E.g. with a max of 0.8 and 1000 total HP, 700 HP plus 150 stored is 850, which
            // reaches 800, so this hit's share is healed and hadMax stops any more healing.
            if (curHp + recoverCount >= _maxRecoverPercent * SkillInstance.lab.playerMonsterInstArray[0].JTotalHP)
            {
                recoverCount = 0;
                SkillInstance.lab.Recover(totalDamage, true);
                hadMax = true;
            }
        }
	}
}
