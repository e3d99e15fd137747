using UnityEngine;
using System.Collections.Generic;

public abstract class PassiveSkill2 : SkillInstance
{
    public int activatePSPriority;
    public int groupId;
    public static bool active;
    public static bool repeat;
    public static int deActivatePassiveSkillCounter;
    public static PassiveSkillDelegate[] initPassiveSkill;

    /// <summary>
    /// The passives in force in the battle, with their casters, in the order they came into force.
    /// </summary>
    static List<PassiveSkill2> _passiveSkills = new List<PassiveSkill2>();
    static List<PlayerMonsterInstance> _casters = new List<PlayerMonsterInstance>();

    /// <summary>
    /// Takes the passives off for a while (each call counts; the first takes them off).
    /// </summary>
    public static void DeactivatePassiveSkill()
    {
        if (deActivatePassiveSkillCounter++ > 0 || !active)
            return;
        active = false;
        for (int i = _passiveSkills.Count - 1; i >= 0; i--)
            _passiveSkills[i].DeActivate(_casters[i]);
    }

    /// <summary>
    /// Undoes one DeactivatePassiveSkill; the last one puts the passives back in force.
    /// </summary>
    public static void ReActivatePassiveSkill()
    {
        if (deActivatePassiveSkillCounter == 0 || --deActivatePassiveSkillCounter > 0)
            return;
        active = true;
        for (int i = 0; i < _passiveSkills.Count; i++)
            _passiveSkills[i].Activate(_casters[i]);
    }

    /// <summary>
    /// The battle's start: the passives of the leader's leader skill and of the helper's (if any)
    /// come into force, the lower activatePSPriority first. The leader casts both: it is the caster
    /// whose attack multipliers take effect (ReInitHelper) and whose hits the leader skill follows.
    /// </summary>
    public static void ActivatePassiveSkill(PlayerMonsterInstance leader, PlayerMonsterInstance helper)
    {
        ClearPassiveSkill();
        LeaderSkill.instance = leader.card.leaderSkill ?? new LeaderSkill(0);
        LeaderSkill.instance.caster = leader;
        ReInitHelper.instance.caster = leader;
        foreach (PlayerMonsterInstance caster in new PlayerMonsterInstance[] { leader, helper })
        {
            PassiveSkill2 passiveSkill = caster != null && caster.card.leaderSkill != null ? GetPassiveSkill(caster.card.leaderSkill.skillId) : null;
            if (passiveSkill == null)
                continue;
            int at = 0;
            while (at < _passiveSkills.Count && _passiveSkills[at].activatePSPriority <= passiveSkill.activatePSPriority)
                at++;
            _passiveSkills.Insert(at, passiveSkill);
            _casters.Insert(at, leader);
        }
        active = true;
        for (int i = 0; i < _passiveSkills.Count; i++)
            _passiveSkills[i].Activate(_casters[i]);
    }

    /// <summary>
    /// The battle's end: the passives still in force are taken off and forgotten.
    /// </summary>
    public static void ClearPassiveSkill()
    {
        deActivatePassiveSkillCounter = 0;
        DeactivatePassiveSkill();
        deActivatePassiveSkillCounter = 0;
        _passiveSkills.Clear();
        _casters.Clear();
    }

    /// <summary>
    /// The passive of a leader skill's id (null for an id with none).
    /// </summary>
    public static PassiveSkill2 GetPassiveSkill(int skillId)
    {
        if (initPassiveSkill == null)
            InitPassiveSkill();
        if (skillId <= 0 || skillId >= initPassiveSkill.Length || initPassiveSkill[skillId] == null)
            return null;
        return initPassiveSkill[skillId]();
    }

    /// <summary>
    /// The passive skill table: each leader skill id of the monsters' data gives its passive (race 1:
    /// human, 4: dragon, 5: god; element 0: water, 1: fire; percents in whole numbers).
    /// </summary>
    public static void InitPassiveSkill()
    {
        initPassiveSkill = new PassiveSkillDelegate[157];
        initPassiveSkill[101] = () => new ChangeColorEffectLSModifier(3, 6);
        initPassiveSkill[102] = () => new AugmentDamageWhenSingleEnemy();
        initPassiveSkill[103] = () => new EmptyPassiveSkill();
        initPassiveSkill[104] = () => new IncreaseDamageBasedOnHPAndElement(50, 25);
        initPassiveSkill[105] = () => new AugmentOppositeElementDamage(0, 1.5f);
        initPassiveSkill[106] = () => new RecoverWhenAttacked(20);
        initPassiveSkill[107] = () => new RetributeOne(0, 1);
        initPassiveSkill[108] = () => new RetributeOpposite(1);
        initPassiveSkill[109] = () => new RetributeAll(0, 0.5f);
        initPassiveSkill[110] = () => new AugmentComboEffect(10);
        initPassiveSkill[111] = () => new DecreaseDamageAccordingToHP();
        initPassiveSkill[112] = () => new DecreaseDamageAccordingToHPV2(50);
        initPassiveSkill[113] = () => new IncreaseAttackAccordingToHP(50, 50);
        initPassiveSkill[114] = () => new AddSpecificElementDamage(0, 50);
        initPassiveSkill[115] = () => new ReduceSpecificElementDamage(1, 50);
        initPassiveSkill[116] = () => new IncreaseSpecificRaceDamage(1, 50);
        initPassiveSkill[117] = () => new HealEveryTurn(5);
        initPassiveSkill[118] = () => new AddExtraFullAttack(50);
        initPassiveSkill[119] = () => new ExtraFullAttackBasedOnEnemyHP(50, 50);
        initPassiveSkill[120] = () => new CanSurviveWhenHPOver(50);
        initPassiveSkill[121] = () => new CriticalHit(20, 100);
        initPassiveSkill[122] = () => new CriticalHitByCombo(10, 5, 100);
        initPassiveSkill[123] = () => new IncreaseRecoverBasedOnRace(1, 50);
        initPassiveSkill[124] = () => new IncreaseHPBasedOnRace(1, 50);
        initPassiveSkill[125] = () => new IncreaseRecoverAttack(30);
        initPassiveSkill[126] = () => new IncreaseRecoverAttackBaseOnRace(1, 30);
        initPassiveSkill[127] = () => new IncreaseFixedRecoverBasedOnRace(1, 50);
        initPassiveSkill[128] = () => new IncreaseAttackFixedRecoverBasedOnRace(1, 30, 50);
        initPassiveSkill[129] = () => new MustDropLv2GemV2(50, 0);
        initPassiveSkill[130] = () => new DecreaseTimeAddAttack(20, 50, 2);
        initPassiveSkill[131] = () => new LowerHPHigherAttakPS(2);
        initPassiveSkill[132] = () => new IncreaseRecoverBasedOnElement(0, 50);
        initPassiveSkill[133] = () => new IncreaseHPBasedOnElement(0, 50);
        initPassiveSkill[134] = () => new IncreaseRecoverAttackOn2Race(1, 4, 30);
        initPassiveSkill[135] = () => new IncreaseRecoverAttackOnElement(0, 30, 30);
        initPassiveSkill[136] = () => new IncreaseRecoverAttackOnRace(1, 30, 30);
        initPassiveSkill[137] = () => new IncreaseHpAttackOnRace(1, 30, 30);
        initPassiveSkill[138] = () => new IncreaseConstantHpAttackOnRace(1, 30, 500, 138);
        initPassiveSkill[139] = () => new Element1AlsoActAsElement2(new int[] { 0 }, new int[] { 1 }, 50);
        initPassiveSkill[140] = () => new IncreaseAbility(new int[] { 1 }, new int[] { 0 }, 30, 30, 30);
        initPassiveSkill[141] = () => new MultiPassiveSkill(new PassiveSkill2[] { new HealEveryTurn(5), new AddSpecificElementDamage(0, 30) });
        initPassiveSkill[142] = () => new IncreaseConstantAttackByTypeAndAttackOnRace(1, 30, 100, 142);
        initPassiveSkill[143] = () => new MoreBloodMoreAttack(50);
        initPassiveSkill[144] = () => new LessBloodMoreAttackLinear(100);
        initPassiveSkill[145] = () => new AddGodAttackAndAllDefence(5, 50, 20);
        initPassiveSkill[146] = () => new AddDropSpecificElementChanceAndAttack(0, 30, 146);
        initPassiveSkill[147] = () => new IncreaseAttackIfHighGemNum(5, 50, true);
        initPassiveSkill[148] = () => new NoAttackAddDamage(new int[] { 0, 10, 20, 30 }, 148);
        initPassiveSkill[149] = () => new PowerUpIfHadnotAttack(5, SkillDescription.groupID_PowerUpIfHadnotAttack);
        initPassiveSkill[150] = () => new RecoverHpByDamageRace(1, 20);
        initPassiveSkill[151] = () => new AddAttack_moveGemTime(30, 0.5f);
        initPassiveSkill[152] = () => new AddMoveGemTimeAndAttack(0.1f, 30, 152);
        initPassiveSkill[153] = () => new DamageUpByRaceHP(4, 0.5f, 30);
        initPassiveSkill[154] = () => new ElementAlsoActAsHeart(0);
        initPassiveSkill[155] = () => new OutcomePassiveSkill(new SC_AteNumColor(3, false, true), new SO_IncreaseRaceAbility(new int[] { 1 }, 50));
        initPassiveSkill[156] = () => new OutcomePassiveSkill(new SC_AteNumColor(2, false, true), new SO_ChanceToResetCDImmediately(30));
    }

    /// <summary>
    /// Abstract, so every passive skill must supply its own on/off behaviour.
    /// </summary>
    public abstract void Activate(PlayerMonsterInstance caster);

    public abstract void DeActivate(PlayerMonsterInstance caster);

    /// <summary>
    /// Default keeps no state. An override must read exactly as many entries as Save wrote, in the
    /// same order, and advance saveArrayCounter, or later entries misalign.
    /// </summary>
    public virtual void Save(int[] saveArray, ref int saveArrayCounter)
    {
    }

    public virtual void Load(int[] saveArray, ref int saveArrayCounter)
    {
    }

    protected PassiveSkill2()
    {
    }

    protected PassiveSkill2(int groupId)
    {
        this.groupId = groupId;
    }

    /// <summary>
    /// A routine the skill runs before each of the team's attacks (its first step, up to its first
    /// yield, takes effect on that attack).
    /// </summary>
    VoidDelegate _beforeAttack;

    protected void RunBeforeAttack(System.Func<System.Collections.IEnumerator> routine)
    {
        _beforeAttack = () => StartCoroutine(routine());
        performPlayerAttackEvent += _beforeAttack;
    }

    protected void StopBeforeAttack()
    {
        performPlayerAttackEvent -= _beforeAttack;
    }

    /// <summary>
    /// The team's full hp grows by amount (its hp too), or shrinks (its hp down to the new full hp).
    /// </summary>
    protected static void ChangeMaxHP(int amount)
    {
        lab.maxHp += amount;
        lab.ChangeHP(Mathf.Max(amount, 0));
    }

    /// <summary>
    /// The team's monsters that match get a share more of their recovery (less, for a share below 0).
    /// </summary>
    protected static void AddRecover(System.Predicate<PlayerMonsterInstance> match, float share)
    {
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (match(playerMonster))
                playerMonster.addRecoverMPMultipier += share;
    }

    /// <summary>
    /// The hp of the team's monsters that match.
    /// </summary>
    protected static int HPOf(System.Predicate<PlayerMonsterInstance> match)
    {
        int hp = 0;
        foreach (PlayerMonsterInstance playerMonster in lab.playerMonsterInstArray)
            if (match(playerMonster))
                hp += playerMonster.hp;
        return hp;
    }

    /// <summary>
    /// A team monster's whole attack of the round, as the battle's attack deals it.
    /// </summary>
    protected static float FullAttackOf(PlayerMonsterInstance playerMonster)
    {
        return playerMonster.stats.BASE_PHYS_ATK * lab.playerDamageManager.attackType[playerMonster.element]
            * lab.ComboMultiplier() * (playerMonster.damageMultipier + playerMonster.addDamageMultipier);
    }

    /// <summary>
    /// A copy of an object of the scene (the skill's texts and effects).
    /// </summary>
    protected static Object Instantiate(Object original)
    {
        return Object.Instantiate(original);
    }
}
