using UnityEngine;
using System.Collections;

/// <summary>
/// A skill with no effect, for monsters with no passive.
/// </summary>
public class EmptyPassiveSkill : PassiveSkill2
{
    public EmptyPassiveSkill()
    {
    }

    /// <summary>
    /// Does nothing, so this skill can fill a passive skill slot without any effect.
    /// </summary>
    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
public class IncreaseDamageBasedOnHPAndElement : PassiveSkill2
{
    int _element;
    PlayerMonsterInstance _caster;
    float _betterElementPercent;
    float _sameElementPercent;

    public IncreaseDamageBasedOnHPAndElement(float betterElementPercent, float sameElementPercent)
    {
        _betterElementPercent = betterElementPercent;
        _sameElementPercent = sameElementPercent;
    }

    /// <summary>
    /// Activate and DeActivate are called as a pair with the same caster, and any effect one
    /// applies the other must undo.
    /// </summary>
    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }

    void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage,
        int element, EnemyInstance enemyInstance,
        ref bool ignoreElement, bool isTesting, int attackType = -1)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void AlterToEnemyDamageFunc(PlayerMonsterInstance attacker, ref float damage,
        int element, EnemyInstance enemyInstance,
        ref bool ignoreElement, bool isTesting, int attackType = -1)
    {
    }

    void theFunction()
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    bool isRecover;

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage, 
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }
}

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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }

    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
    }

}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }

    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }

    void _separateEnemeyAttakTime(EnemyInstance enemyInstance, ref bool canAttack, ref float time)
    {
    }

}

public class AugmentComboEffect : PassiveSkill2
{
    float _oneSkillIncreasePercent;

    public AugmentComboEffect(float oneSkillIncreasePercent)
    {
        _oneSkillIncreasePercent = oneSkillIncreasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}

public class DecreaseDamageAccordingToHP : PassiveSkill2
{
    PlayerMonsterInstance _caster;

    public DecreaseDamageAccordingToHP()
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }
}
public class DecreaseDamageAccordingToHPV2 : PassiveSkill2
{
    PlayerMonsterInstance _caster;

    public DecreaseDamageAccordingToHPV2(float maxDecreaseDamagePercent)
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenDamagePlayer(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    /// <summary>
    /// When run as a Unity coroutine, yield return null waits one frame before continuing.
    /// </summary>
    IEnumerator theFunction()
    {
        yield return null;
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
    }
}
public class AugmentDamageWhenSingleEnemy : PassiveSkill2
{
    PlayerMonsterInstance _caster;

    public AugmentDamageWhenSingleEnemy()
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()  
    {
    }

}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc() 
    {
    }

}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void functionCalledPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage, bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }
}
public class IncreaseSpecificRaceDamage : PassiveSkill2
{
    int _race;
    int _race2;
    float _damagePercent;
    PlayerMonsterInstance _caster;

    /// <summary>
    /// Single-race form. _race2 keeps its default int value of 0.
    /// </summary>
    public IncreaseSpecificRaceDamage(int race, float damagePercent)
    {
        _race = race;
        _damagePercent = damagePercent;
    }

    /// <summary>
    /// Two-race form. The damage percent applies to either race.
    /// </summary>
    public IncreaseSpecificRaceDamage(int race, int race2, float damagePercent)
    {
        _race = race;
        _race2 = race2;
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;

    }
}
public class ElementAlsoActAsHeart : PassiveSkill2
{
    int _element;
    /// <summary>
    /// Static, so one slot per element is shared by every instance of this skill. Sized
    /// MAX_ELEMENT_NUMBER + 1 so an element number up to MAX_ELEMENT_NUMBER inclusive can index it
    /// directly.
    /// </summary>
    static PlayerMonsterInstance[] _caster = new PlayerMonsterInstance[PowerUp.MAX_ELEMENT_NUMBER + 1];

    public ElementAlsoActAsHeart(int element)
    {

        _element = element;
    }

    /// <summary>
    /// Static and indexed by element like _caster, so it is shared across all instances and must be
    /// reset between battles rather than per skill object.
    /// </summary>
    static int[] activatedElement = new int[PowerUp.MAX_ELEMENT_NUMBER + 1];

    public override void Activate(PlayerMonsterInstance caster)
    {

    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void effectanimation()
    {

    }

    void _jump(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {

    }

    /// <summary>
    /// Static state in this class outlives any single skill object, which makes this the place to
    /// clear it.
    /// </summary>
    public override void ReInit()
    {

    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledEachTurn(ref float delayTime)
    {

    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledAfterPlayerAttack(ref float delayTime)
    {
    }

    /// <summary>
    /// When run as a Unity coroutine, yield return null waits one frame before continuing.
    /// </summary>
    IEnumerator _performExtraAttack()
    {
        yield return null;
    }

    IEnumerator _countingDelayDamage()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledAfterPlayerAttack(ref float delayTime)
    {
    }

    IEnumerator _performExtraAttack()
    {
        yield return null;
    }

    IEnumerator _countingDelayDamage(EnemyInstance enmyInstance)
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void _functionCalledWhenPlayerTakeDamage(ref float damage, EnemyInstance enemyInstance, int element,
        bool directAttack, int ignoreReduceDamage,
        bool ignoreIncreaseDamage, bool ignoreSideEffect, bool isTesting)
    {
    }
}
public class CriticalHit : PassiveSkill2
{
    float _chance;
    float _damagePercent;
    bool _addLowBlood;
    PlayerMonsterInstance _caster;
    /// <summary>
    /// addLowBlood is optional and off by default, so two-argument calls keep the plain critical
    /// behaviour.
    /// </summary>
    public CriticalHit(float chance, float damagePercent, bool addLowBlood = false)
    {

        _chance = chance;
        _damagePercent = damagePercent;
        _addLowBlood = addLowBlood;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
    }
}
public class CriticalHitByCombo : PassiveSkill2
{
    /// <summary>
    /// Every parameter after damagePercent is optional. lowBlood and bonusChance default to 0,
    /// which adds nothing.
    /// </summary>
    public CriticalHitByCombo(float chance, float comboChance, float damagePercent, bool addLowBlood = false, float lowBlood = 0, float bonusChance = 0)
    {
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }

    void EnterBattleZoneFunc()
    {
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
public class IncreaseHPBasedOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    /// <summary>
    /// Holds the HP added on activation, so deactivation can remove exactly that amount.
    /// </summary>
    float _addedHP;
    public IncreaseHPBasedOnRace(int race, float increasePercent)
    {
        _race = race;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
public class IncreaseFixedRecoverBasedOnRace : PassiveSkill2
{
    int _race;
    int _increaseValue;
    /// <summary>
    /// Holds the recover added on activation, so it can be removed on deactivation.
    /// </summary>
    float _addedRecover;

    public IncreaseFixedRecoverBasedOnRace(int race, int increaseValue)
    {
        _race = race;
        _increaseValue = increaseValue;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }
}
public class MustDropLv2GemV2 : PassiveSkill2
{
    int _element;
    int _numGemAte;
    int _dropRate;
    PlayerMonsterInstance _caster;
    /// <summary>
    /// The constructor always assigns this, so the false here never survives construction.
    /// </summary>
    bool _willDropLv2 = false;

    /// <summary>
    /// willDropLv2 defaults to true here, even though the field initialiser is false. The
    /// constructor value always overwrites the initialiser.
    /// </summary>
    public MustDropLv2GemV2(int dropRate, int element, bool willDropLv2 = true)
    {
        _dropRate = dropRate;
        _element = element;
        _willDropLv2 = willDropLv2;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {

    }

    void _functionCalledWhenEndEachGemMoveDown()
    {

    }
}
public class DecreaseTimeAddAttack : PassiveSkill2
{
    float _timePercent;
    float _damagePercent;
    /// <summary>
    /// Holds the amount of time taken away, so the same amount can be given back on deactivation.
    /// </summary>
    float _decreasedTime;
    /// <summary>
    /// Lower bound carried alongside _timePercent, so a time reduced by a percentage has a floor.
    /// </summary>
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void DecreaseTime()
    {
    }

    void PlayerAttack()
    {
    }
}
public class LowerHPHigherAttakPS : PassiveSkill2
{
    PlayerMonsterInstance _caster;
    /// <summary>
    /// The name marks this as the maximum increase with one subtracted, as a bonus fraction rather
    /// than a full multiplier.
    /// </summary>
    float _maxIncreasePercentMinusOne;
    public LowerHPHigherAttakPS(float maxIncreasePercent)
    {

    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
public class IncreaseHPBasedOnElement : PassiveSkill2
{
    int _element;
    float _increasePercent;

    public IncreaseHPBasedOnElement(int element, float increasePercent)
    {
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}
public class IncreaseConstantHpAttackOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    int _IncreaseConstantHp;
    /// <summary>
    /// Holds the HP added on activation, so it can be removed on deactivation.
    /// </summary>
    float _addedHP;
    PlayerMonsterInstance _caster;

    public IncreaseConstantHpAttackOnRace(int race, float increasePercent, int IncreaseConstantHp, int groupId)
    {
        _race = race;
        _increasePercent = increasePercent;
        _IncreaseConstantHp = IncreaseConstantHp;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }

}

public class Element1AlsoActAsElement2 : PassiveSkill2
{
    int[] _element;
    int[] _element2;
    float _extraElementPercent;
    Element1AlsoActAsElementTotal Total;
    /// <summary>
    /// The element and element2 arrays are stored by reference, so later changes to the caller's
    /// arrays are seen here.
    /// </summary>
    public Element1AlsoActAsElement2(int[] element, int[] element2, float extraElementPercent, int groupID = 0)
    {
        _element = element;
        _element2 = element2;
        _extraElementPercent = extraElementPercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }


    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    public override void ReInit()
    {

    }

}
public class Element1AlsoActAsElementTotal : MonoBehaviour
{
    /// <summary>
    /// Static, so there is one shared reference for all Element1AlsoActAsElement2 skills.
    /// </summary>
    public static Element1AlsoActAsElementTotal instance;
    public bool hadLeader = false;
    /// <summary>
    /// Square table indexed [basicElement, actElement], each side sized MAX_ELEMENT_NUMBER + 1 so
    /// element numbers index it without an offset.
    /// </summary>
    public float[,] element1AlsoActAsElementList = new float[PowerUp.MAX_ELEMENT_NUMBER + 1, PowerUp.MAX_ELEMENT_NUMBER + 1];
    /// <summary>
    /// Indexed by element number, with the same bound as the table above.
    /// </summary>
    public bool[] bockElementGem = new bool[PowerUp.MAX_ELEMENT_NUMBER + 1];
    public Element1AlsoActAsElementTotal()
    {
    }

    public void Init()
    {
    }

    public void SetValue(int basicElement, int actElement, float percent)
    {
    }

    public void SetBockElementGem(int element, bool isTrue)
    {
    }

    public void DeActive()
    {
    }

    public void AddPower(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {
    }
}
public class IncreaseAbility : PassiveSkill2
{
    int[] _race;
    int[] _element;
    int[] monsterID;
    float _increaseAttackPercent;
    float _increaseHPPercent;
    float _increaseRecoverPercent;
    /// <summary>
    /// Holds the HP added on activation, so it can be removed on deactivation.
    /// </summary>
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

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    private void IncreaseHpRecover(int i) { }
    private void DecreaseHpRecover(int i) { }
    private void IncreaseAttack(int i, ref bool useSkill) { }
    IEnumerator theFunction()
    {
        yield return null;
    }
}
/// <summary>
/// Groups several passive skills so they can be handled as one skill.
/// </summary>
public class MultiPassiveSkill : PassiveSkill2
{
    PassiveSkill2[] _passiveSkillArray;
    /// <summary>
    /// The array is stored by reference, not copied, so the caller must not reuse or change it
    /// while this skill is live.
    /// </summary>
    public MultiPassiveSkill(PassiveSkill2[] passiveSkill)
    {
        _passiveSkillArray = passiveSkill;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }
}
public class IncreaseConstantAttackByTypeAndAttackOnRace : PassiveSkill2
{
    int _race;
    float _increasePercent;
    PlayerMonsterInstance _caster;

    public IncreaseConstantAttackByTypeAndAttackOnRace(int race, float increasePercent, int IncreaseConstantAttackByType, int groupId)
    {
        _race = race;
        _increasePercent = increasePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }
}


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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }
}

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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }

    void GetAlterPlayerHPFunc(float magnitude)
    {
    }
}
public class AddGodAttackAndAllDefence : PassiveSkill2
{
    int _race;
    int _race2;
    float _damagePercent;
    float _damagePercentWhenDefence;
    PlayerMonsterInstance _caster;

    /// <summary>
    /// Single-race form. _race2 keeps its default int value of 0.
    /// </summary>
    public AddGodAttackAndAllDefence(int race, float damagePercent, float damagePercentWhenDefence)
    {
        _race = race;
        _damagePercent = damagePercent;
        _damagePercentWhenDefence = damagePercentWhenDefence;
    }

    /// <summary>
    /// Two-race form of the constructor above.
    /// </summary>
    public AddGodAttackAndAllDefence(int race, int race2, float damagePercent, float damagePercentWhenDefence)
    {
        _race = race;
        _race2 = race2;
        _damagePercent = damagePercent;
        _damagePercentWhenDefence = damagePercentWhenDefence;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }

    void AlterToPlayerDamageFunc(ref float damage, EnemyInstance enemyInstance, int element,
            bool directAttack, int ignoreReduceDamage,
            bool ignoreIncreaseDamage, bool ignoreSideEffect, 
        bool isTesting)
    {
    }
}


/// <summary>
/// element and groupID are public so code outside this class can read which element and group the
/// skill belongs to.
/// </summary>
public class AddDropSpecificElementChanceAndAttack : PassiveSkill2
{
    public int element;
    float damagePercent;
    PlayerMonsterInstance caster;
    public int groupID;

    public AddDropSpecificElementChanceAndAttack(int element, float damagePercent, int groupID)
    {
        this.element = element;
        this.damagePercent = damagePercent;
        this.groupID = groupID;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void PerformPlayerAttackFunc()
    {
    }

    IEnumerator theFunction()
    {
        yield return null;

    }
}

public class IncreaseAttackIfHighGemNum : PassiveSkill2
{
    int _gemNum;
    float _damagePercent;
    int _element;
    /// <summary>
    /// Set from isOnlySameElement. Taken together with _gemNum, it sets which gems count toward the
    /// threshold.
    /// </summary>
    bool _isOnlySameElement;
    PlayerMonsterInstance _caster;
    bool haveEatenEnoughGem;
    bool _isCountHeart;
    int _race;
    /// <summary>
    /// Off by default. Only callers that pass addMoveGemTime = true turn it on.
    /// </summary>
    bool _addMoveGemTime = false;

    /// <summary>
    /// Starts at -1 to match the constructor's default.
    /// </summary>
    float _basicDamagePercent = -1;
    /// <summary>
    /// Race defaults to -1 and basicDamagePercent defaults to -1. Both are sentinel values outside
    /// any valid race or percent.
    /// </summary>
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
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
    }

    void EndWholeRoundFunc()
    {

    }

    void PerformPlayerAttackFunc()
    {
    }

    IEnumerator theFunction()
    {
        yield return null;
    }

    void EatComboFunc(int numEaten, int numEatenLv2, int element, Vector3 pos, PuzzleGem[] eatemGem, ref float percent, ref float additonalPercentToMagnitude)
    {

    }
}
