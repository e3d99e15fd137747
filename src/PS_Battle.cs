/*
 * Battle passive skills: each PassiveSkill2 subclass takes its numbers in the constructor, and
 * Activate and DeActivate switch it on and off for the team monster that carries it. Most hook
 * handlers onto SkillInstance's static events for attacks, damage to enemies or to the team, eaten
 * combos, gem drops and round ends, and DeActivate unhooks the same handlers. Others change shared
 * values such as max hp, recover, gem drop rates or move time, and take the change back. Handlers
 * with a ref damage change it in place, so skills on one event compound in subscription order.
 * Element1AlsoActAsElementTotal is a shared component that sums element transfer percents.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Activate and DeActivate do nothing, so this fills a PassiveSkill2 slot with no effect.
/// </summary>
public class EmptyPassiveSkill : PassiveSkill2
{
    public EmptyPassiveSkill()
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
/// <summary>
/// Raises damage of the caster's element by percents scaled by the team's hp fraction, which is
/// read once at each player attack. The percents are per 100, so 50 means up to +50% at full hp.
/// </summary>
public class IncreaseDamageBasedOnHPAndElement : PassiveSkill2
{
    int _element;
    PlayerMonsterInstance _caster;
    float _betterElementPercent;
    float _sameElementPercent;
    /// <summary>
    /// The team's hp fraction as last read by PerformPlayerAttackFunc. It is only set there, so it
    /// stays 0 until the first attack event, and damage altered before then gets no bonus.
    /// </summary>
    float _hpRate;

    public IncreaseDamageBasedOnHPAndElement(float betterElementPercent, float sameElementPercent)
    {
        _betterElementPercent = betterElementPercent;
        _sameElementPercent = sameElementPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        // The element is copied once here, so a later change to caster.element is not followed
        // until the next Activate.
        _element = caster.element;
        // DeActivate must remove both handlers with the same method groups. Activating twice
        // without a DeActivate between would add each handler twice and apply the bonus twice per
        // hit.
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
        SkillInstance.alterToEnemyDamageEvent += AlterToEnemyDamageFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        SkillInstance.alterToEnemyDamageEvent -= AlterToEnemyDamageFunc;
    }

    void PerformPlayerAttackFunc()
    {
        // The fraction is sampled only when performPlayerAttackEvent fires; AlterToEnemyDamageFunc
        // uses that sample, not the live hp.
        _hpRate = lab.playerMHPRemain;
    }

    /// <summary>
    /// Runs for every change to damage against an enemy. Only the element has to match _element, so
    /// any non-null attacker of that element gets the bonus, not only the caster. isTesting is not
    /// checked, so testing passes are scaled too.
    /// </summary>
    void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage,
        int element, EnemyInstance enemyInstance,
        ref bool ignoreElement, bool isTesting, int attackType = -1)
    {
        // The caster's element hits harder the more hp the team has: more on an enemy it is strong
        // against, less on one of its own element.
        if (attacker == null || element != _element)
            return;
        // The first test is for the element strong against the enemy's element, as
        // OPPOSITE_ELEMENT is used here. With betterElementPercent 50 and _hpRate 0.8, damage is
        // multiplied by 1 + 0.5 * 0.8 = 1.4. An enemy that is neither beaten by nor of that
        // element keeps the damage unchanged.
        if (ConfigPuzzle.OPPOSITE_ELEMENT[enemyInstance.enemyData.element] == element)
            damage *= 1 + _betterElementPercent / 100 * _hpRate;
        else if (enemyInstance.enemyData.element == element)
            damage *= 1 + _sameElementPercent / 100 * _hpRate;
    }
}
/// <summary>
/// Multiplies damage of one fixed element against enemies that element is strong against by a plain
/// factor, so 1.5 means +50%. It applies to every attacker, not only the caster.
/// </summary>
public class AugmentOppositeElementDamage : PassiveSkill2
{
    int _element;
    float _multiplier;
    PlayerMonsterInstance _caster;

    public AugmentOppositeElementDamage(int element, float multiplier)
    {
        _element = element;
        _multiplier = multiplier;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToEnemyDamageEvent += AlterToEnemyDamageFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToEnemyDamageEvent -= AlterToEnemyDamageFunc;
    }

    /// <summary>
    /// The element test comes first, so enemyInstance is only dereferenced for hits of _element.
    /// The factor compounds with other handlers on alterToEnemyDamageEvent in the order they
    /// subscribed.
    /// </summary>
    void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage,
        int element, EnemyInstance enemyInstance,
        ref bool ignoreElement, bool isTesting, int attackType = -1)
    {
        // The element's hits on an enemy it is strong against.
        if (element == _element && ConfigPuzzle.OPPOSITE_ELEMENT[enemyInstance.enemyData.element] == element)
            damage *= _multiplier;
    }

    void theFunction()
    {
    }
}
/// <summary>
/// Heals the team by recoverPercent of each positive hit it takes; a 200 hit with recoverPercent 10
/// heals 20.
/// </summary>
public class RecoverWhenAttacked : PassiveSkill2
{
    float _recoverPercent;
    PlayerMonsterInstance _caster;
    public RecoverWhenAttacked(float recoverPercent)
    {
        _recoverPercent = recoverPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
    }

    bool isRecover;

    /// <summary>
    /// Subscribed to alterToPlayerDamageEvent, so the damage seen here is what earlier subscribers
    /// left. A damage cut that subscribed before this handler also shrinks the heal.
    /// </summary>
    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage, 
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // Each hit heals the team by a share of its damage.
        if (isTesting || damage <= 0)
            return;
        isRecover = true;
        lab.Recover(damage * _recoverPercent / 100, false);
    }
}

/// <summary>
/// Strikes back, in a fixed element, at each live enemy that hits the team, for multiplier times
/// the damage as it stands at this handler. It also lengthens the enemy's attack time to fit the
/// strike.
/// </summary>
public class RetributeOne : PassiveSkill2
{
    int _element;
    float _multiplier;
    PlayerMonsterInstance _caster;
    public RetributeOne(int element, float multiplier)
    {
        _element = element;
        _multiplier = multiplier;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent += _separateEnemeyAttakTime;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent -= _separateEnemeyAttakTime;
    }

    /// <summary>
    /// Handlers on this event see damage after earlier subscribers' changes, so a strike back after
    /// a damage cut is based on the cut hit.
    /// </summary>
    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // The caster strikes back at the enemy that hit, with a share of the hit.
        if (isTesting || enemyInstance == null || !enemyInstance.JIsAlive())
            return;
        // The strike is sent with the EXTENDATTACK_ENEMY attack type; a 300 hit with multiplier
        // 0.5 deals 150 in _element, whatever element the enemy used.
        lab.battleScene.DamageEnemy(_caster, enemyInstance, damage * _multiplier, _element, AttackType.EXTENDATTACK_ENEMY);
    }

    /// <summary>
    /// Adds one SPERATE_PLAYERATTACK gap only when canAttack is already true, leaving a blocked
    /// enemy's timing alone. Each active retribute skill adds its own gap.
    /// </summary>
    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
        // The strike back takes its time after the enemy's attack.
        if (canAttack)
            time += TimeConfig.SPERATE_PLAYERATTACK;
    }

}
/// <summary>
/// Works like RetributeOne, but the strike's element is the one OPPOSITE_ELEMENT gives for the
/// striking enemy's element, the element strong against that enemy.
/// </summary>
public class RetributeOpposite : PassiveSkill2
{
    float _multiplier;
    PlayerMonsterInstance _caster;
    public RetributeOpposite(float multiplier)
    {
        _multiplier = multiplier;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent += _separateEnemeyAttakTime;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent -= _separateEnemeyAttakTime;
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // The caster strikes back at the enemy that hit, with a share of the hit.
        if (isTesting || enemyInstance == null || !enemyInstance.JIsAlive())
            return;
        // The element is looked up per hit from the enemy that struck, so one skill answers each
        // enemy in a different element.
        lab.battleScene.DamageEnemy(_caster, enemyInstance, damage * _multiplier, ConfigPuzzle.OPPOSITE_ELEMENT[enemyInstance.enemyData.element], AttackType.EXTENDATTACK_ENEMY);
    }

    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
        // The strike back takes its time after the enemy's attack.
        if (canAttack)
            time += TimeConfig.SPERATE_PLAYERATTACK;
    }
}
/// <summary>
/// Answers each enemy hit on the team by striking every live enemy, in the caster's element, for
/// multiplier times the damage.
/// </summary>
public class RetributeAll : PassiveSkill2
{
    float _multiplier;
    PlayerMonsterInstance _caster;
    public RetributeAll(int element, float multiplier)
    {
        _multiplier = multiplier;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent += _separateEnemeyAttakTime;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
        SkillInstance.separateEnemyAttackEvent -= _separateEnemeyAttakTime;
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // The caster strikes back at every enemy alive, with a share of the hit.
        if (isTesting || enemyInstance == null)
            return;
        // ToArray takes a copy, so the loop keeps going even if DamageEnemy changes
        // enemyInstances. Each live enemy takes the full damage * _multiplier: with three live
        // enemies, a 200 hit and 0.5, each takes 100.
        foreach (EnemyInstance enemy in lab.battleScene.enemyInstances.ToArray())
            if (enemy.JIsAlive())
                lab.battleScene.DamageEnemy(_caster, enemy, damage * _multiplier, _caster.element, AttackType.EXTENDATTACK_ENEMY);
    }

    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
        // The strike back takes its time after the enemy's attack.
        if (canAttack)
            time += TimeConfig.SPERATE_PLAYERATTACK;
    }

}

/// <summary>
/// Adds oneSkillIncreasePercent / 100 to the static GemAI.EFFECT_COMBO_AMOUNT, so 5 adds 0.05.
/// Several active copies add up, and each DeActivate takes back only its own share.
/// </summary>
public class AugmentComboEffect : PassiveSkill2
{
    float _oneSkillIncreasePercent;

    public AugmentComboEffect(float oneSkillIncreasePercent)
    {
        _oneSkillIncreasePercent = oneSkillIncreasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        GemAI.EFFECT_COMBO_AMOUNT += _oneSkillIncreasePercent / 100;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        GemAI.EFFECT_COMBO_AMOUNT -= _oneSkillIncreasePercent / 100;
    }
}

/// <summary>
/// Scales each hit on the team by the team's hp fraction: at 30% hp a 200 hit becomes 60, at full
/// hp it is unchanged and at no hp it is 0.
/// </summary>
public class DecreaseDamageAccordingToHP : PassiveSkill2
{
    PlayerMonsterInstance _caster;

    public DecreaseDamageAccordingToHP()
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
    }

    /// <summary>
    /// ignoreReduceDamage is a bit mask. Only the passive-skill bit is tested, so other bits being
    /// set do not stop the cut.
    /// </summary>
    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // The hits take the share of the team's hp that is left.
        if ((ignoreReduceDamage & IgnoreDamageType.IGNORE_REDUCE_DAMGE_FOR_PASSIVESKILL) != 0)
            return;
        damage *= lab.playerMHPRemain;
    }
}
/// <summary>
/// Cuts hits on the team by up to maxDecreaseDamagePercent, in proportion to hp lost. With 40 and
/// 25% hp left, the factor is 1 - 0.4 * 0.75 = 0.7, so 200 becomes 140. At full hp there is no cut.
/// </summary>
public class DecreaseDamageAccordingToHPV2 : PassiveSkill2
{
    PlayerMonsterInstance _caster;
    float _maxDecreaseDamagePercent;

    public DecreaseDamageAccordingToHPV2(float maxDecreaseDamagePercent)
    {
        _maxDecreaseDamagePercent = maxDecreaseDamagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += _functionCalledWhenDamagePlayer;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= _functionCalledWhenDamagePlayer;
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // The hits lose more the less hp the team has, up to the most at none left.
        if ((ignoreReduceDamage & IgnoreDamageType.IGNORE_REDUCE_DAMGE_FOR_PASSIVESKILL) != 0)
            return;
        damage *= 1 - _maxDecreaseDamagePercent / 100 * (1 - lab.playerMHPRemain);
    }
}
/// <summary>
/// Raises the team's attack by damagePercent before each attack while hp is strictly under
/// belowHPPercent of full, and shows a hint on the caster's face while that holds.
/// </summary>
public class IncreaseAttackAccordingToHP : PassiveSkill2
{
    PlayerMonsterInstance _caster;
    float _belowHPPercent;
    float _damagePercent;

    public IncreaseAttackAccordingToHP(float belowHPPercent, float damagePercent)
    {
        _belowHPPercent = belowHPPercent;
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        RunBeforeAttack(BeforeAttack);
        SkillInstance.getAlterPlayerHPEvent += GetAlterPlayerHPFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        StopBeforeAttack();
        SkillInstance.getAlterPlayerHPEvent -= GetAlterPlayerHPFunc;
        // The hint is cleared here because the hp handler that would clear it has just been
        // removed.
        SkillInstance.UnDisplayPlayerFaceHint(_caster);
    }

    /// <summary>
    /// The hp test runs each time the coroutine runs, so the bonus follows hp at that moment. With
    /// belowHPPercent 30, 29% hp gets damagePercent and exactly 30% does not.
    /// </summary>
    IEnumerator BeforeAttack()
    {
        if (lab.playerMHPRemain * 100 < _belowHPPercent)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
        yield return null;
    }

    /// <summary>
    /// Uses the same strict threshold as BeforeAttack, checked again on each getAlterPlayerHPEvent.
    /// </summary>
    void GetAlterPlayerHPFunc(float magnitude)
    {
        // The caster's face hints while the team's hp is low enough.
        if (lab.playerMHPRemain * 100 < _belowHPPercent)
            SkillInstance.DisplayPlayerFaceHint(_caster);
        else
            SkillInstance.UnDisplayPlayerFaceHint(_caster);
    }
}
/// <summary>
/// Counts live enemies at each player attack and applies the 100 percent bonus only when exactly
/// one is left.
/// </summary>
public class AugmentDamageWhenSingleEnemy : PassiveSkill2
{
    PlayerMonsterInstance _caster;

    public AugmentDamageWhenSingleEnemy()
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    void PerformPlayerAttackFunc()  
    {
        // The team's attack doubles on the last enemy alive.
        int alive = 0;
        foreach (EnemyInstance enemyInstance in lab.battleScene.enemyInstances)
            if (enemyInstance.JIsAlive())
                alive++;
        // Zero live enemies also gets no bonus, since the test is for exactly one.
        if (alive == 1)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(100, _caster);
    }

}
/// <summary>
/// Applies damagePercent to the given element's team damage at every player attack, with no
/// condition.
/// </summary>
public class AddSpecificElementDamage : PassiveSkill2
{
    int _element;
    float _damagePercent;
    PlayerMonsterInstance _caster;

    public AddSpecificElementDamage(int element, float damagePercent)
    {
        _element = element;
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    void PerformPlayerAttackFunc() 
    {
        SkillInstance.MultiplyPlayerElementDamageBeforeAttack(_damagePercent, _caster, _element);
    }

}
/// <summary>
/// Cuts hits on the team of one element by damagePercent, so 25 turns a 200 hit into 150. Cuts
/// multiply, so two 25 cuts leave 0.75 * 0.75 = 0.5625 of the hit, not 0.5.
/// </summary>
public class ReduceSpecificElementDamage : PassiveSkill2
{
    int _element;
    float _damagePercent;
    PlayerMonsterInstance _caster;

    public ReduceSpecificElementDamage(int element, float damagePercent)
    {
        _element = element;
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamageEvent += functionCalledPlayerTakeDamage;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamageEvent -= functionCalledPlayerTakeDamage;
    }

    void functionCalledPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        if (element != _element || (ignoreReduceDamage & IgnoreDamageType.IGNORE_REDUCE_DAMGE_FOR_PASSIVESKILL) != 0)
            return;
        damage *= 1 - _damagePercent / 100;
    }
}
/// <summary>
/// Applies damagePercent to damage of one or two races before each attack. The one-race constructor
/// leaves _race2 at the int default 0, which is still passed to
/// MultiplyPlayerRaceDamageBeforeAttack.
/// </summary>
public class IncreaseSpecificRaceDamage : PassiveSkill2
{
    int _race;
    int _race2;
    float _damagePercent;
    PlayerMonsterInstance _caster;

    public IncreaseSpecificRaceDamage(int race, float damagePercent)
    {
        _race = race;
        _damagePercent = damagePercent;
    }

    public IncreaseSpecificRaceDamage(int race, int race2, float damagePercent)
    {
        _race = race;
        _race2 = race2;
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_damagePercent, _caster, _race, _race2);
        yield return null;
    }
}
/// <summary>
/// Makes eaten gems of one element also count toward heart attack, by the same percent. The static
/// tables are shared by every instance and indexed by element, so MAX_ELEMENT_NUMBER + 1 slots
/// cover elements 0 to MAX_ELEMENT_NUMBER.
/// </summary>
public class ElementAlsoActAsHeart : PassiveSkill2
{
    int _element;
    /// <summary>
    /// Static, so there is one stored caster per element, not one per instance.
    /// </summary>
    static PlayerMonsterInstance[] _caster = new PlayerMonsterInstance[PowerUp.MAX_ELEMENT_NUMBER + 1];

    public ElementAlsoActAsHeart(int element)
    {

        _element = element;
    }

    /// <summary>
    /// Active copies per element. Only the first Activate of an element subscribes, and only the
    /// DeActivate that brings the count back to 0 unsubscribes, so two copies of one element do not
    /// double the heart share.
    /// </summary>
    static int[] activatedElement = new int[PowerUp.MAX_ELEMENT_NUMBER + 1];

    public override void Activate(PlayerMonsterInstance caster)
    {
        // One instance of an element acts; the others count until it is taken off.
        if (activatedElement[_element]++ > 0)
            return;
        // Reached only when the count was 0 before this call. The post-increment compares the old
        // value, so the first copy sees 0 and the second sees 1.
        _caster[_element] = caster;
        SkillInstance.eatComboEvent += _jump;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        // The pre-decrement compares the new value: with two copies, the first DeActivate leaves 1
        // and returns, and the second reaches 0 and clears.
        if (--activatedElement[_element] > 0)
            return;
        _caster[_element] = null;
        SkillInstance.eatComboEvent -= _jump;
    }

    void effectanimation()
    {

    }

    /// <summary>
    /// Adds the combo's percent to the heart slot of playerDamageManager.attackType without
    /// lowering the element's own percent. percent is read as earlier eatComboEvent handlers left
    /// it, so one that zeroed it makes the heart get nothing.
    /// </summary>
    void _jump(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {
        // The element's gems eaten heal as hearts too.
        if (element == _element)
            lab.playerDamageManager.attackType[ConfigPuzzle.HEART] += percent;
    }

    /// <summary>
    /// Clears both static tables without touching eatComboEvent, so the next Activate of any
    /// element counts from 0 and subscribes again.
    /// </summary>
    public override void ReInit()
    {
        base.ReInit();
        System.Array.Clear(_caster, 0, _caster.Length);
        System.Array.Clear(activatedElement, 0, activatedElement.Length);
    }
}
/// <summary>
/// Heals recoverPercent of max hp each time finishDamageEnemyEvent fires; 5 with 2000 max hp heals
/// 100. delayTime is left as it is, so no wait is added for the heal.
/// </summary>
public class HealEveryTurn : PassiveSkill2
{
    float _recoverPercent;
    PlayerMonsterInstance _caster;
    public HealEveryTurn(float recoverPercent)
    {
        _recoverPercent = recoverPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.finishDamageEnemyEvent += _functionCalledEachTurn;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.finishDamageEnemyEvent -= _functionCalledEachTurn;
    }

    void _functionCalledEachTurn(ref float delayTime)
    {
        // After the team's attack, a share of its full hp back.
        lab.Recover(lab.maxHp * _recoverPercent / 100, false);
    }
}
/// <summary>
/// After the team's attack, sends each team monster's full attack again, by a share, at the first
/// live enemy, one hit per SPERATE_PLAYERATTACK. The handler starts the coroutine and extends
/// delayTime for the whole run in the same call.
/// </summary>
public class AddExtraFullAttack : PassiveSkill2
{
    float _damagePercent;
    PlayerMonsterInstance _caster;

    public AddExtraFullAttack(float damagePercent)
    {
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.finishDamageEnemyEvent += _functionCalledAfterPlayerAttack;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.finishDamageEnemyEvent -= _functionCalledAfterPlayerAttack;
    }

    void _functionCalledAfterPlayerAttack(ref float delayTime)
    {
        StartCoroutine(_performExtraAttack());
        // Reserves one gap per team slot, whether or not each monster ends up hitting: 5 monsters
        // and a 0.3 s gap add 1.5 s. A skipped monster shortens the real run but not the
        // reservation.
        delayTime += TimeConfig.SPERATE_PLAYERATTACK * lab.playerMonsterInstArray.Length;
    }

    IEnumerator _performExtraAttack()
    {
        // Each monster that attacked hits the first enemy alive again, with a share of its attack.
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
        {
            // FirstAlive is asked again for each monster, so when a hit kills the target, the next
            // monster moves on to the next live enemy. With none left, the run ends at once.
            EnemyInstance enemyInstance = lab.battleScene.FirstAlive();
            if (enemyInstance == null)
                yield break;
            // FullAttackOf comes from the base class. A full attack of 800 at damagePercent 25
            // deals 200, and a result of zero or less is skipped with no wait.
            float damage = FullAttackOf(playerMonster) * _damagePercent / 100;
            if (damage <= 0)
                continue;
            lab.battleScene.DamageEnemy(playerMonster, enemyInstance, damage, playerMonster.element, AttackType.EXTENDATTACK_ENEMY);
            // Yielding the nested IEnumerator makes Unity run it inside this coroutine, so the
            // next hit waits out the gap.
            yield return _countingDelayDamage();
        }
    }

    IEnumerator _countingDelayDamage()
    {
        yield return new WaitForSeconds(TimeConfig.SPERATE_PLAYERATTACK);
    }
}
/// <summary>
/// After the team's attack, if the first live enemy is at or below hpPercentForExtraAttack of its
/// max hp, each team monster hits that one enemy again for damagePercent of its full attack.
/// </summary>
public class ExtraFullAttackBasedOnEnemyHP : PassiveSkill2
{
    float _damagePercent;
    float _hpPercentForExtraAttack;
    PlayerMonsterInstance _caster;

    public ExtraFullAttackBasedOnEnemyHP(float damagePercent, float hpPercentForExtraAttack)
    {
        _damagePercent = damagePercent;
        _hpPercentForExtraAttack = hpPercentForExtraAttack;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.finishDamageEnemyEvent += _functionCalledAfterPlayerAttack;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.finishDamageEnemyEvent -= _functionCalledAfterPlayerAttack;
    }

    void _functionCalledAfterPlayerAttack(ref float delayTime)
    {
        StartCoroutine(_performExtraAttack());
        delayTime += TimeConfig.SPERATE_PLAYERATTACK * lab.playerMonsterInstArray.Length;
    }

    IEnumerator _performExtraAttack()
    {
        // An enemy with no more than its share of hp left takes the team's attack again.
        EnemyInstance enemyInstance = lab.battleScene.FirstAlive();
        // Cross-multiplied instead of divided. With 20 and maxHp 1000, hp 200 gives 20000 > 20000,
        // which is false, so the attack goes ahead; hp 201 gives 20100 and stops it.
        if (enemyInstance == null || enemyInstance.enemyData.hp * 100 > _hpPercentForExtraAttack * enemyInstance.enemyData.maxHp)
            yield break;
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
        {
            float damage = FullAttackOf(playerMonster) * _damagePercent / 100;
            // Only the enemy picked at the start is struck. Once it dies, the remaining monsters
            // are skipped without waiting instead of moving to another enemy.
            if (damage <= 0 || !enemyInstance.JIsAlive())
                continue;
            lab.battleScene.DamageEnemy(playerMonster, enemyInstance, damage, playerMonster.element, AttackType.EXTENDATTACK_ENEMY);
            yield return _countingDelayDamage(enemyInstance);
        }
    }

    IEnumerator _countingDelayDamage(EnemyInstance enmyInstance)
    {
        yield return new WaitForSeconds(TimeConfig.SPERATE_PLAYERATTACK);
    }
}
/// <summary>
/// Keeps the team alive at 1 hp when a hit would kill it while hp is at or over overPercent of max.
/// It hooks alterToPlayerDamage3Event, a separate event from the one the damage cuts use.
/// </summary>
public class CanSurviveWhenHPOver : PassiveSkill2
{
    float _overPercent;
    PlayerMonsterInstance _caster;

    public CanSurviveWhenHPOver(float overPercent)
    {
        _overPercent = overPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.alterToPlayerDamage3Event += _functionCalledWhenPlayerTakeDamage;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.alterToPlayerDamage3Event -= _functionCalledWhenPlayerTakeDamage;
    }

    /// <summary>
    /// With overPercent 50, maxHp 1000 and hp 500, 50000 &gt;= 50000 holds, so an 800 hit becomes
    /// 499 and leaves 1; at hp 499 the hit is kept. isTesting and the ignore flags are not checked.
    /// </summary>
    void _functionCalledWhenPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
        // With enough hp, a deadly hit leaves the team 1.
        if (lab.hp * 100 >= _overPercent * lab.maxHp && damage >= lab.hp)
            damage = lab.hp - 1;
    }
}
/// <summary>
/// Before each attack, rolls for a critical that applies damagePercent to the team's damage. chance
/// is out of 100, and with addLowBlood the hp lost, in percent points, adds to it.
/// </summary>
public class CriticalHit : PassiveSkill2
{
    float _chance;
    float _damagePercent;
    bool _addLowBlood;
    float _lowBloodChance;
    PlayerMonsterInstance _caster;
    public CriticalHit(float chance, float damagePercent, bool addLowBlood = false)
    {

        _chance = chance;
        _damagePercent = damagePercent;
        _addLowBlood = addLowBlood;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        // A critical hit of the team, more likely the lower its hp with addLowBlood.
        GetAlterPlayerHPFunc(0);
        // Random.Range(int, int) excludes its upper bound, so the roll is 0 to 99 and chance 20
        // succeeds on 20 of 100 rolls. With addLowBlood at 40% hp, 60 more points make it 80.
        if (Random.Range(0, 100) < _chance + _lowBloodChance)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
        yield return null;
    }

    /// <summary>
    /// Called with 0 from BeforeAttack, so the low-hp bonus is recomputed right before each roll.
    /// </summary>
    void GetAlterPlayerHPFunc(float magnitude)
    {
        _lowBloodChance = _addLowBlood ? (1 - lab.playerMHPRemain) * 100 : 0;
    }
}
/// <summary>
/// Rolls for a critical before each attack. The chance grows by comboChance per combo, plus a flat
/// bonusChance while addLowBlood is set and hp is under lowBlood percent.
/// </summary>
public class CriticalHitByCombo : PassiveSkill2
{
    float _chance;
    float _comboChance;
    float _damagePercent;
    bool _addLowBlood;
    float _lowBlood;
    float _bonusChance;
    float _lowBloodChance;
    PlayerMonsterInstance _caster;

    public CriticalHitByCombo(float chance, float comboChance, float damagePercent, bool addLowBlood = false, float lowBlood = 0, float bonusChance = 0)
    {
        _chance = chance;
        _comboChance = comboChance;
        _damagePercent = damagePercent;
        _addLowBlood = addLowBlood;
        _lowBlood = lowBlood;
        _bonusChance = bonusChance;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        RunBeforeAttack(BeforeAttack);
        SkillInstance.enterBattleZoneEvent += EnterBattleZoneFunc;
        SkillInstance.getAlterPlayerHPEvent += GetAlterPlayerHPFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        StopBeforeAttack();
        SkillInstance.enterBattleZoneEvent -= EnterBattleZoneFunc;
        SkillInstance.getAlterPlayerHPEvent -= GetAlterPlayerHPFunc;
    }

    /// <summary>
    /// With chance 10, comboChance 2, combo 5 and bonusChance 20 under the line, the total is 10 +
    /// 10 + 20 = 40, so rolls 0 to 39 hit. A total of 100 or more always hits.
    /// </summary>
    IEnumerator BeforeAttack()
    {
        // A critical hit, more likely with each combo (and below the low hp, by bonusChance).
        if (Random.Range(0, 100) < _chance + _comboChance * lab.combo + _lowBloodChance)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
        yield return null;
    }

    /// <summary>
    /// _lowBloodChance is refreshed on entering a battle zone and on each hp change, not before
    /// each roll, so it keeps the value from the last of those events.
    /// </summary>
    void EnterBattleZoneFunc()
    {
        GetAlterPlayerHPFunc(0);
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
        // The bonus is all or nothing: with lowBlood 30, 29% hp gives the whole bonusChance and
        // 30% gives 0.
        _lowBloodChance = _addLowBlood && lab.playerMHPRemain * 100 < _lowBlood ? _bonusChance : 0;
    }
}
/// <summary>
/// Adds increasePercent / 100 of recover for monsters of one race through the base AddRecover, and
/// takes the same amount off in DeActivate.
/// </summary>
public class IncreaseRecoverBasedOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;

    public IncreaseRecoverBasedOnRace(int race, float increasePercent)
    {
        _race = race;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.race == _race, _increasePercent / 100);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.race == _race, -_increasePercent / 100);
    }
}
/// <summary>
/// Adds a share of the race's hp to the team's max hp and keeps the added amount, so DeActivate
/// removes exactly what was added even if the race's hp has changed since.
/// </summary>
public class IncreaseHPBasedOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    float _addedHP;
    public IncreaseHPBasedOnRace(int race, float increasePercent)
    {
        _race = race;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // Truncated to a whole number: HPOf giving 2345 at 10 percent adds 234, not 234.5.
        _addedHP = (int)(HPOf(pm => pm.race == _race) * _increasePercent / 100);
        ChangeMaxHP((int)_addedHP);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        ChangeMaxHP(-(int)_addedHP);
    }
}
/// <summary>
/// Raises every team monster's recover by increasePercent / 100, and raises the team's damage by
/// the same increasePercent before each attack.
/// </summary>
public class IncreaseRecoverAttack : PassiveSkill2
{
    float _increasePercent;
    PlayerMonsterInstance _caster;
    public IncreaseRecoverAttack(float increasePercent)
    {
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        AddRecover(pm => true, _increasePercent / 100);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => true, -_increasePercent / 100);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_increasePercent, _caster);
        yield return null;
    }
}
/// <summary>
/// Same as IncreaseRecoverAttack, but limited to one race for both the recover and the damage
/// multiplier.
/// </summary>
public class IncreaseRecoverAttackBaseOnRace : PassiveSkill2
{
    float _increasePercent;
    PlayerMonsterInstance _caster;
    int _race;

    public IncreaseRecoverAttackBaseOnRace(int race, float increasePercent)
    {
        _race = race;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        AddRecover(pm => pm.race == _race, _increasePercent / 100);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.race == _race, -_increasePercent / 100);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increasePercent, _caster, _race);
        yield return null;
    }
}
/// <summary>
/// Adds a flat increaseValue to the recover of each team monster of the race, not a percent.
/// DeActivate walks lab.playerMonsterInstArray again and takes the value back from the race's
/// monsters in the team at that time.
/// </summary>
public class IncreaseFixedRecoverBasedOnRace : PassiveSkill2
{
    int _race;
    int _increaseValue;
    float _addedRecover;

    public IncreaseFixedRecoverBasedOnRace(int race, int increaseValue)
    {
        _race = race;
        _increaseValue = increaseValue;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.recover += _increaseValue;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.recover -= _increaseValue;
    }
}
/// <summary>
/// Adds the flat recover of IncreaseFixedRecoverBasedOnRace and applies damageIncrease to the
/// race's damage at each player attack. The constructor takes race, then damageIncrease, then
/// increaseValue.
/// </summary>
public class IncreaseAttackFixedRecoverBasedOnRace : PassiveSkill2
{
    int _race;
    int _increaseValue;
    float _addedRecover;
    float _damageIncrease;

    PlayerMonsterInstance _caster;

    public IncreaseAttackFixedRecoverBasedOnRace(int race, float damageIncrease, int increaseValue)
    {
        _race = race;
        _increaseValue = increaseValue;
        _damageIncrease = damageIncrease;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.recover += _increaseValue;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.recover -= _increaseValue;
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_damageIncrease, _caster, _race);
    }
}
/// <summary>
/// Counts gems of one element eaten during a fall step. Before the next new gems drop, it sets that
/// element's level-2 drop rate to dropRate if any were eaten, else to 0.
/// </summary>
public class MustDropLv2GemV2 : PassiveSkill2
{
    int _element;
    /// <summary>
    /// Gems of the element eaten since the last drop step. It is reset there, so each step looks
    /// only at its own combos.
    /// </summary>
    int _numGemAte;
    int _dropRate;
    PlayerMonsterInstance _caster;
    bool _willDropLv2 = false;

    public MustDropLv2GemV2(int dropRate, int element, bool willDropLv2 = true)
    {
        _dropRate = dropRate;
        _element = element;
        _willDropLv2 = willDropLv2;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        _numGemAte = 0;
        SkillInstance.eatComboEvent += EatComboFunc;
        SkillInstance.eventCalledBeforeNewGemMoveDown += _functionCalledWhenEndEachGemMoveDown;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.eatComboEvent -= EatComboFunc;
        SkillInstance.eventCalledBeforeNewGemMoveDown -= _functionCalledWhenEndEachGemMoveDown;
        // GemAI.Lv2DropRate is shared per element, so another skill's rate for the same element is
        // overwritten at each drop step here and zeroed by this DeActivate.
        GemAI.Lv2DropRate[_element] = 0;
    }

    void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {
        if (element == _element)
            _numGemAte += numEaten;
    }

    /// <summary>
    /// With willDropLv2 false, the rate is always set to 0, whatever was eaten.
    /// </summary>
    void _functionCalledWhenEndEachGemMoveDown()
    {
        // When the element's gems were eaten, its gems that drop next are level 2 at the drop rate.
        GemAI.Lv2DropRate[_element] = _willDropLv2 && _numGemAte > 0 ? _dropRate : 0;
        _numGemAte = 0;
    }
}
/// <summary>
/// Shortens the gem-moving time once at Activate and applies damagePercent to the team's damage at
/// each player attack. The cut is taken from the EXTRATIME_TURN_GEM stat and given back in
/// DeActivate.
/// </summary>
public class DecreaseTimeAddAttack : PassiveSkill2
{
    float _timePercent;
    float _damagePercent;
    float _decreasedTime;
    float _minTime;

    PlayerMonsterInstance _caster;

    public DecreaseTimeAddAttack(float timePercent, float damagePercent, float minTime)
    {
        _timePercent = timePercent;
        _damagePercent = damagePercent;
        _minTime = minTime;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        DecreaseTime();
        SkillInstance.performPlayerAttackEvent += PlayerAttack;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        // The enum value minus one is the array index. The stored cut is added back and then
        // zeroed, so a second DeActivate adds nothing more.
        PlayerDataManager.PLAYER_STAT_AR[(int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM - 1] += _decreasedTime;
        _decreasedTime = 0;
        SkillInstance.performPlayerAttackEvent -= PlayerAttack;
    }

    void DecreaseTime()
    {
        float time = ConfigPuzzleDamage.MOVEGEM_TIME + PlayerDataManager.ExtraTimeTurnGem;
        // The cut is timePercent of the move time, clamped so at least minTime is left and it is
        // never negative. Time 10, timePercent 30 and minTime 8 give min(3, 2) = 2; time 7 with
        // minTime 8 gives min(2.1, -1), clamped to 0.
        _decreasedTime = Mathf.Max(0, Mathf.Min(time * _timePercent / 100, time - _minTime));
        PlayerDataManager.PLAYER_STAT_AR[(int)PlayerDataManager.PlayerPropertyEnum.EXTRATIME_TURN_GEM - 1] -= _decreasedTime;
    }

    void PlayerAttack()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_damagePercent, _caster);
    }
}
/// <summary>
/// Applies a damage percent before each attack that grows linearly as hp falls. The constructor
/// stores maxIncreasePercent - 1 because that value is a factor, such as 2 for double.
/// </summary>
public class LowerHPHigherAttakPS : PassiveSkill2
{
    PlayerMonsterInstance _caster;
    float _maxIncreasePercentMinusOne;
    public LowerHPHigherAttakPS(float maxIncreasePercent)
    {
        _maxIncreasePercentMinusOne = maxIncreasePercent - 1;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        StopBeforeAttack();
    }

    /// <summary>
    /// maxIncreasePercent 2 at 50% hp passes (2 - 1) * 0.5 * 100 = 50 percent; at full hp it passes
    /// 0.
    /// </summary>
    IEnumerator BeforeAttack()
    {
        // At no hp left the attack is maxIncreasePercent times, at full hp as it is.
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_maxIncreasePercentMinusOne * (1 - lab.playerMHPRemain) * 100, _caster);
        yield return null;
    }
}
/// <summary>
/// Element form of IncreaseRecoverBasedOnRace: recover rises by increasePercent / 100 for monsters
/// of one element.
/// </summary>
public class IncreaseRecoverBasedOnElement : PassiveSkill2
{
    int _element;
    float _increasePercent;

    public IncreaseRecoverBasedOnElement(int element, float increasePercent)
    {
        _element = element;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.element == _element, _increasePercent / 100);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.element == _element, -_increasePercent / 100);
    }
}
/// <summary>
/// Element form of IncreaseHPBasedOnElement's race twin IncreaseHPBasedOnRace, keeping the
/// truncated added hp so the same amount is taken back.
/// </summary>
public class IncreaseHPBasedOnElement : PassiveSkill2
{
    int _element;
    float _increasePercent;
    float _addedHP;

    public IncreaseHPBasedOnElement(int element, float increasePercent)
    {
        _element = element;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _addedHP = (int)(HPOf(pm => pm.element == _element) * _increasePercent / 100);
        ChangeMaxHP((int)_addedHP);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        ChangeMaxHP(-(int)_addedHP);
    }
}
/// <summary>
/// Raises recover and race damage by one percent for monsters of either of two races. A monster
/// matching both is still matched once by the predicate.
/// </summary>
public class IncreaseRecoverAttackOn2Race : PassiveSkill2
{
    int _race;
    int _race2;
    float _increasePercent;
    PlayerMonsterInstance _caster;

    public IncreaseRecoverAttackOn2Race(int race, int race2, float increasePercent)
    {
        _race = race;
        _race2 = race2;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        AddRecover(pm => pm.race == _race || pm.race == _race2, _increasePercent / 100);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.race == _race || pm.race == _race2, -_increasePercent / 100);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increasePercent, _caster, _race, _race2);
        yield return null;
    }
}
/// <summary>
/// Element-limited recover and damage, with a separate percent for each.
/// </summary>
public class IncreaseRecoverAttackOnElement : PassiveSkill2
{
    int _element;
    float _increaseAttackPercent;
    float _increaseRecoverPercent;
    PlayerMonsterInstance _caster;

    public IncreaseRecoverAttackOnElement(int element, float increaseAttackPercent, float increaseRecoverPercent)
    {
        _element = element;
        _increaseAttackPercent = increaseAttackPercent;
        _increaseRecoverPercent = increaseRecoverPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        AddRecover(pm => pm.element == _element, _increaseRecoverPercent / 100);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.element == _element, -_increaseRecoverPercent / 100);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerElementDamageBeforeAttack(_increaseAttackPercent, _caster, _element);
        yield return null;
    }
}
/// <summary>
/// Race-limited recover and damage, with a separate percent for each.
/// </summary>
public class IncreaseRecoverAttackOnRace : PassiveSkill2
{
    int _race;
    float _increaseAttackPercent;
    float _increaseRecoverPercent;
    PlayerMonsterInstance _caster;

    public IncreaseRecoverAttackOnRace(int race, float increaseAttackPercent, float increaseRecoverPercent)
    {
        _race = race;
        _increaseAttackPercent = increaseAttackPercent;
        _increaseRecoverPercent = increaseRecoverPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        AddRecover(pm => pm.race == _race, _increaseRecoverPercent / 100);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        AddRecover(pm => pm.race == _race, -_increaseRecoverPercent / 100);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increaseAttackPercent, _caster, _race);
        yield return null;
    }
}
/// <summary>
/// Adds a truncated share of the race's hp to max hp and raises the race's damage before each
/// attack. DeActivate takes back the stored hp.
/// </summary>
public class IncreaseHpAttackOnRace : PassiveSkill2
{
    int _race;
    float _increaseAttackPercent;
    float _increaseHPPercent;
    PlayerMonsterInstance _caster;
    float _increasedRecover;

    public IncreaseHpAttackOnRace(int race, float increaseAttackPercent, float increaseHPPercent)
    {
        _race = race;
        _increaseAttackPercent = increaseAttackPercent;
        _increaseHPPercent = increaseHPPercent;

    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // The race's hp added is kept in _increasedRecover, to take back.
        _caster = caster;
        _increasedRecover = (int)(HPOf(pm => pm.race == _race) * _increaseHPPercent / 100);
        ChangeMaxHP((int)_increasedRecover);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        ChangeMaxHP(-(int)_increasedRecover);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increaseAttackPercent, _caster, _race);
        yield return null;
    }
}
/// <summary>
/// Adds a constant hp per team monster of the race to max hp, so three such monsters with
/// IncreaseConstantHp 500 add 1500. It also applies increasePercent to that race's damage before
/// each attack, and sets the base groupId from the constructor.
/// </summary>
public class IncreaseConstantHpAttackOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    int _IncreaseConstantHp;
    float _addedHP;
    PlayerMonsterInstance _caster;

    public IncreaseConstantHpAttackOnRace(int race, float increasePercent, int IncreaseConstantHp, int groupId)
    {
        _race = race;
        _increasePercent = increasePercent;
        _IncreaseConstantHp = IncreaseConstantHp;
        this.groupId = groupId;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // Each monster of the race adds the constant hp.
        _caster = caster;
        // Reset before counting, so a second Activate does not add to the previous total.
        _addedHP = 0;
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                _addedHP += _IncreaseConstantHp;
        ChangeMaxHP((int)_addedHP);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        ChangeMaxHP(-(int)_addedHP);
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increasePercent, _caster, _race);
        yield return null;
    }

}

/// <summary>
/// Lets eaten gems of each _element[i] also count for _element2[i] by extraElementPercent, through
/// the shared Element1AlsoActAsElementTotal. The arrays are paired by index, so _element2 must be
/// at least as long as _element.
/// </summary>
public class Element1AlsoActAsElement2 : PassiveSkill2
{
    int[] _element;
    int[] _element2;
    float _extraElementPercent;
    Element1AlsoActAsElementTotal Total;
    public Element1AlsoActAsElement2(int[] element, int[] element2, float extraElementPercent, int groupID = 0)
    {
        _element = element;
        _element2 = element2;
        _extraElementPercent = extraElementPercent;
        groupId = groupID;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // The first skill that needs the shared component creates it on lab's GameObject; later
        // ones reuse it through its static instance.
        Total = Element1AlsoActAsElementTotal.instance;
        if (Total == null)
        {
            Total = lab.gameObject.AddComponent<Element1AlsoActAsElementTotal>();
            Total.Init();
        }
        for (int i = 0; i < _element.Length; i++)
            Total.SetValue(_element[i], _element2[i], _extraElementPercent);
    }


    public override void DeActivate(PlayerMonsterInstance caster)
    {
        for (int i = 0; i < _element.Length; i++)
            Total.SetValue(_element[i], _element2[i], -_extraElementPercent);
        // foreach over the 2D array visits every cell. The component is torn down only when no
        // transfer percent is left, so other active skills of this kind keep theirs.
        foreach (float percent in Total.element1AlsoActAsElementList)
            if (percent != 0)
                return;
        Total.DeActive();
    }

    /// <summary>
    /// Clears the shared component through DeActive. DeActive does not remove the component, so the
    /// next Activate adds a new one.
    /// </summary>
    public override void ReInit()
    {
        base.ReInit();
        if (Element1AlsoActAsElementTotal.instance != null)
            Element1AlsoActAsElementTotal.instance.DeActive();
    }

}
/// <summary>
/// Holds, for every pair of elements, the summed percent by which eaten gems of the first also
/// count for the second, plus a block flag per element. It applies them on eatComboEvent, and while
/// set, the static instance field points to it.
/// </summary>
public class Element1AlsoActAsElementTotal : MonoBehaviour
{
    public static Element1AlsoActAsElementTotal instance;
    public bool hadLeader = false;
    /// <summary>
    /// Rows are the eaten element and columns the element it also counts as. SetValue adds, so
    /// several skills on the same pair stack, and a negative percent takes one back.
    /// </summary>
    public float[,] element1AlsoActAsElementList = new float[PowerUp.MAX_ELEMENT_NUMBER + 1, PowerUp.MAX_ELEMENT_NUMBER + 1];
    /// <summary>
    /// When an element's flag is set, AddPower zeroes that element's own percent after the
    /// transfers.
    /// </summary>
    public bool[] bockElementGem = new bool[PowerUp.MAX_ELEMENT_NUMBER + 1];
    public Element1AlsoActAsElementTotal()
    {
    }

    /// <summary>
    /// Must be called after AddComponent: it publishes instance and subscribes AddPower, which the
    /// constructor does not do.
    /// </summary>
    public void Init()
    {
        instance = this;
        SkillInstance.eatComboEvent += AddPower;
    }

    public void SetValue(int basicElement, int actElement, float percent)
    {
        element1AlsoActAsElementList[basicElement, actElement] += percent;
    }

    public void SetBockElementGem(int element, bool isTrue)
    {
        bockElementGem[element] = isTrue;
    }

    /// <summary>
    /// Unsubscribes, clears both tables and drops the static instance only if it still points here,
    /// so tearing down an older component leaves a newer one published.
    /// </summary>
    public void DeActive()
    {
        SkillInstance.eatComboEvent -= AddPower;
        System.Array.Clear(element1AlsoActAsElementList, 0, element1AlsoActAsElementList.Length);
        System.Array.Clear(bockElementGem, 0, bockElementGem.Length);
        if (instance == this)
            instance = null;
    }

    public void AddPower(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {
        // The element's gems count for the other elements too, by their percent; a blocked element's
        // gems count only for them.
        float eaten = percent;
        // percent is copied first, so every transfer uses the combo's own value even though the
        // block below may zero it. Percent 1.2 with 50 in [element, act] adds 0.6 to act's
        // attackType.
        for (int actElement = 0; actElement <= PowerUp.MAX_ELEMENT_NUMBER; actElement++)
            if (element1AlsoActAsElementList[element, actElement] != 0)
                SkillInstance.lab.playerDamageManager.attackType[actElement] += eaten * element1AlsoActAsElementList[element, actElement] / 100;
        // Zeroing the ref percent affects the caller and any eatComboEvent handlers that run after
        // this one, such as ElementAlsoActAsHeart's, which then add 0.
        if (bockElementGem[element])
            percent = 0;
    }
}
/// <summary>
/// Raises hp, recover multiplier and attack for team monsters whose race is in _race or whose
/// element is in _element. Activate walks the team once, adding hp shares, raising
/// addRecoverMPMultipier and listing matching monster IDs. BeforeAttack applies the attack percent
/// to those IDs while one of them is alive.
/// </summary>
public class IncreaseAbility : PassiveSkill2
{
    int[] _race;
    int[] _element;
    /// <summary>
    /// Set at Activate from the team then in play and not rebuilt, so the attack bonus targets
    /// those IDs until the next Activate.
    /// </summary>
    int[] monsterID;
    float _increaseAttackPercent;
    float _increaseHPPercent;
    float _increaseRecoverPercent;
    float _addedHP;
    PlayerMonsterInstance _caster;

    public IncreaseAbility(int[] race, int[] element, float increaseAttackPercent, 
        float increaseHPPercent, float increaseRecoverPercent)
    {
        _race = race;
        _element = element;
        _increaseHPPercent = increaseHPPercent;
        _increaseRecoverPercent = increaseRecoverPercent;
        _increaseAttackPercent = increaseAttackPercent;
    }

    /// <summary>
    /// A team monster of one of the races or elements.
    /// </summary>
    bool Matches(int i)
    {
        PlayerMonsterInstance playerMonster = lab.playerMonsterInstArray[i];
        // Array.IndexOf throws on a null array, so both _race and _element must be arrays, empty
        // if not needed.
        return System.Array.IndexOf(_race, playerMonster.race) >= 0 || System.Array.IndexOf(_element, playerMonster.element) >= 0;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        _addedHP = 0;
        System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
        for (int i = 0; i < lab.playerMonsterInstArray.Length; i++)
        {
            IncreaseHpRecover(i);
            if (Matches(i))
                ids.Add(lab.playerMonsterInstArray[i].monsterID);
        }
        monsterID = ids.ToArray();
        // Each matching monster's share is truncated before summing: 1234 and 999 hp at 10 percent
        // add 123 + 99 = 222.
        ChangeMaxHP((int)_addedHP);
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        for (int i = 0; i < lab.playerMonsterInstArray.Length; i++)
            DecreaseHpRecover(i);
        ChangeMaxHP(-(int)_addedHP);
        StopBeforeAttack();
    }

    private void IncreaseHpRecover(int i)
    {
        if (!Matches(i))
            return;
        _addedHP += (int)(lab.playerMonsterInstArray[i].hp * _increaseHPPercent / 100);
        lab.playerMonsterInstArray[i].addRecoverMPMultipier += _increaseRecoverPercent / 100;
    }
    /// <summary>
    /// Only the recover multiplier is undone per monster here; the hp total is taken back once in
    /// DeActivate.
    /// </summary>
    private void DecreaseHpRecover(int i)
    {
        if (Matches(i))
            lab.playerMonsterInstArray[i].addRecoverMPMultipier -= _increaseRecoverPercent / 100;
    }
    /// <summary>
    /// useSkill is only ever set to true here, so one live matching monster is enough.
    /// </summary>
    private void IncreaseAttack(int i, ref bool useSkill)
    {
        if (Matches(i) && !lab.playerMonsterInstArray[i].IS_DEAD())
            useSkill = true;
    }
    IEnumerator BeforeAttack()
    {
        bool useSkill = false;
        for (int i = 0; i < lab.playerMonsterInstArray.Length; i++)
            IncreaseAttack(i, ref useSkill);
        if (useSkill)
            SkillInstance.MultiplyPlayerDamageBeforeAttack(_increaseAttackPercent, monsterID, _caster);
        yield return null;
    }
}
/// <summary>
/// Bundles several passive skills under one caster. Activation runs in array order and deactivation
/// in reverse, so a skill activated later is undone first.
/// </summary>
public class MultiPassiveSkill : PassiveSkill2
{
    PassiveSkill2[] _passiveSkillArray;
    public MultiPassiveSkill(PassiveSkill2[] passiveSkill)
    {
        _passiveSkillArray = passiveSkill;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        foreach (PassiveSkill2 passiveSkill in _passiveSkillArray)
            passiveSkill.Activate(caster);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        for (int i = _passiveSkillArray.Length - 1; i >= 0; i--)
            _passiveSkillArray[i].DeActivate(caster);
    }
}
/// <summary>
/// Adds a flat amount to stats._TEMP_PHYS_ATK of each team monster of the race and applies
/// increasePercent to that race's damage before each attack. DeActivate subtracts the flat amount
/// from the race's monsters in the team at that time.
/// </summary>
public class IncreaseConstantAttackByTypeAndAttackOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    int _increaseConstantAttack;
    PlayerMonsterInstance _caster;

    public IncreaseConstantAttackByTypeAndAttackOnRace(int race, float increasePercent, int IncreaseConstantAttackByType, int groupId)
    {
        _race = race;
        _increasePercent = increasePercent;
        _increaseConstantAttack = IncreaseConstantAttackByType;
        this.groupId = groupId;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // The race's monsters start each attack from a constant more.
        _caster = caster;
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.stats._TEMP_PHYS_ATK += _increaseConstantAttack;
        RunBeforeAttack(BeforeAttack);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (playerMonster.race == _race)
                playerMonster.stats._TEMP_PHYS_ATK -= _increaseConstantAttack;
        StopBeforeAttack();
    }

    IEnumerator BeforeAttack()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_increasePercent, _caster, _race);
        yield return null;
    }
}


/// <summary>
/// Applies a damage percent proportional to hp left at each player attack: maxDamagePercent 50 at
/// 60% hp passes 30, at full hp 50, and at no hp 0.
/// </summary>
public class MoreBloodMoreAttack : PassiveSkill2
{
    float _maxDamagePercent;
    PlayerMonsterInstance _caster;
    public MoreBloodMoreAttack(float maxDamagePercent)
    {
        _maxDamagePercent = maxDamagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_maxDamagePercent * lab.playerMHPRemain, _caster);
    }
}

/// <summary>
/// The reverse of MoreBloodMoreAttack: the percent grows with hp lost, so 50 at 60% hp passes 20
/// and at full hp 0.
/// </summary>
public class LessBloodMoreAttackLinear : PassiveSkill2
{
    float _maxDamagePercent;
    PlayerMonsterInstance _caster;
    public LessBloodMoreAttackLinear(float maxDamagePercent)
    {
        _maxDamagePercent = maxDamagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
        SkillInstance.getAlterPlayerHPEvent += GetAlterPlayerHPFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        SkillInstance.getAlterPlayerHPEvent -= GetAlterPlayerHPFunc;
        SkillInstance.UnDisplayPlayerFaceHint(_caster);
    }

    void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerDamageBeforeAttack(_maxDamagePercent * (1 - lab.playerMHPRemain), _caster);
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
        // The caster's face hints while the team has lost hp.
        if (lab.playerMHPRemain < 1)
            SkillInstance.DisplayPlayerFaceHint(_caster);
        else
            SkillInstance.UnDisplayPlayerFaceHint(_caster);
    }
}
/// <summary>
/// Applies damagePercent to the damage of one or two races at each player attack, and cuts every
/// hit on the team by damagePercentWhenDefence whatever its element; 20 turns 200 into 160. The
/// one-race constructor leaves _race2 at 0.
/// </summary>
public class AddGodAttackAndAllDefence : PassiveSkill2
{
    int _race;
    int _race2;
    float _damagePercent;
    float _damagePercentWhenDefence;
    PlayerMonsterInstance _caster;

    public AddGodAttackAndAllDefence(int race, float damagePercent, float damagePercentWhenDefence)
    {
        _race = race;
        _damagePercent = damagePercent;
        _damagePercentWhenDefence = damagePercentWhenDefence;
    }

    public AddGodAttackAndAllDefence(int race, int race2, float damagePercent, float damagePercentWhenDefence)
    {
        _race = race;
        _race2 = race2;
        _damagePercent = damagePercent;
        _damagePercentWhenDefence = damagePercentWhenDefence;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
        SkillInstance.alterToPlayerDamageEvent += AlterToPlayerDamageFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        SkillInstance.alterToPlayerDamageEvent -= AlterToPlayerDamageFunc;
    }

    void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(_damagePercent, _caster, _race, _race2);
    }

    void AlterToPlayerDamageFunc(ref float damage, EnemyInstance enemyInstance, int element,
            bool directAttack, int ignoreReduceDamage,
            bool ignoreIncreaseDamage, bool ignoreSideEffect, 
        bool isTesting)
    {
        if ((ignoreReduceDamage & IgnoreDamageType.IGNORE_REDUCE_DAMGE_FOR_PASSIVESKILL) != 0)
            return;
        damage *= 1 - _damagePercentWhenDefence / 100;
    }
}


/// <summary>
/// Adds a second pool entry for the element with its current weight, and applies damagePercent to
/// that element's damage at each player attack.
/// </summary>
public class AddDropSpecificElementChanceAndAttack : PassiveSkill2
{
    public int element;
    float damagePercent;
    PlayerMonsterInstance caster;
    public int groupID;
    Match3.GemColorType poolEntry;

    public AddDropSpecificElementChanceAndAttack(int element, float damagePercent, int groupID)
    {
        this.element = element;
        this.damagePercent = damagePercent;
        this.groupID = groupID;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        // The element drops as often again, and its monsters hit harder.
        this.caster = caster;
        // The entry is kept in poolEntry so DeActivate hands the same object to
        // RemoveSpecificGemPool. The weight is read from GemAI.TypeColor at activation.
        poolEntry = new Match3.GemColorType(element, GemAI.TypeColor[element].weight);
        lab.SetNewGemPool(poolEntry);
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        lab.RemoveSpecificGemPool(poolEntry);
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
    }

    void PerformPlayerAttackFunc()
    {
        SkillInstance.MultiplyPlayerElementDamageBeforeAttack(damagePercent, caster, element);
    }

    IEnumerator theFunction()
    {
        yield return null;

    }
}

/// <summary>
/// Applies damagePercent at each player attack once enough gems have been eaten in the round, else
/// basicDamagePercent if that is above 0. The count and flag are round state, cleared on
/// endWholeRoundEvent and on DeActivate.
/// </summary>
public class IncreaseAttackIfHighGemNum : PassiveSkill2
{
    int _gemNum;
    float _damagePercent;
    int _element;
    bool _isOnlySameElement;
    PlayerMonsterInstance _caster;
    bool haveEatenEnoughGem;
    int _gemsEaten;
    bool _isCountHeart;
    int _race;
    bool _addMoveGemTime = false;

    /// <summary>
    /// -1 by default, so without enough gems no bonus is applied. The same rule skips a
    /// damagePercent of 0 or less.
    /// </summary>
    float _basicDamagePercent = -1;
    public IncreaseAttackIfHighGemNum(int gemNum, float damagePercent, bool isOnlySameElement, bool isCountHeart = true, int race = -1, bool addMoveGemTime = false, float basicDamagePercent = -1)
    {
        _gemNum = gemNum;
        _damagePercent = damagePercent;
        _isOnlySameElement = isOnlySameElement;
        _isCountHeart = isCountHeart;
        _race = race;
        _addMoveGemTime = addMoveGemTime;
        _basicDamagePercent = basicDamagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        SkillInstance.eatComboEvent += EatComboFunc;
        SkillInstance.performPlayerAttackEvent += PerformPlayerAttackFunc;
        SkillInstance.endWholeRoundEvent += EndWholeRoundFunc;
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        SkillInstance.eatComboEvent -= EatComboFunc;
        SkillInstance.performPlayerAttackEvent -= PerformPlayerAttackFunc;
        SkillInstance.endWholeRoundEvent -= EndWholeRoundFunc;
        // Called directly so a skill switched off mid-round leaves no count behind for the next
        // Activate.
        EndWholeRoundFunc();
    }

    void EndWholeRoundFunc()
    {
        haveEatenEnoughGem = false;
        _gemsEaten = 0;
    }

    void PerformPlayerAttackFunc()
    {
        // Enough gems eaten this round: the attack (of the race, if one is set) rises by damagePercent;
        // else by the basic percent, if one is set.
        float damagePercent = haveEatenEnoughGem ? _damagePercent : _basicDamagePercent;
        if (damagePercent <= 0)
            return;
        // A negative _race, the default -1, applies the percent to the whole team instead of one
        // race.
        if (_race >= 0)
            SkillInstance.MultiplyPlayerRaceDamageBeforeAttack(damagePercent, _caster, _race);
        else
            SkillInstance.MultiplyPlayerDamageBeforeAttack(damagePercent, _caster);
    }

    IEnumerator theFunction()
    {
        yield return null;
    }

    void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatemGem, ref float percent, ref float additonalPercentToMagnitude)
    {
        // In one combo of an element (isOnlySameElement), or in all the round's combos.
        if (!_isCountHeart && element == ConfigPuzzle.HEART)
            return;
        // With isOnlySameElement, each combo replaces the count, so one combo must reach gemNum
        // alone; otherwise combos add up. With gemNum 5 and combos of 3 and 4, the first mode
        // never triggers, while the second does after the second combo, since 3 + 4 = 7.
        _gemsEaten = _isOnlySameElement ? numEaten : _gemsEaten + numEaten;
        // The flag latches: once set, it stays true until the round ends, even if later combos are
        // smaller.
        if (_gemsEaten >= _gemNum)
            haveEatenEnoughGem = true;
    }
}
