using System.Collections.Generic;

/// <summary>
/// A team card's monster during a battle: its hp (its share of the team's hp), its attack (in
/// stats: the stored copy and the value in use), recovery, element and race, from the card
/// and its monster.
/// </summary>
public class PlayerMonsterInstance
{
    /// <summary>
    /// The card it is.
    /// </summary>
    public Card card;

    public int hp;

    public int recover;

    public int element;

    public int race;

    /// <summary>
    /// What the skills multiply its damage by.
    /// </summary>
    public float damageMultipier = 1;

    /// <summary>
    /// The stats the skill multipliers write the boosted attack into.
    /// </summary>
    public PlayerMonsterStats stats = new PlayerMonsterStats();

    /// <summary>
    /// Its active skill (ActiveSkillControl sets it from its card's skill), the rounds it still needs
    /// to charge, and the face it shows in the team.
    /// </summary>
    public ActiveSkill activeSkill;
    public int skillTurnsLeft;
    public UnityEngine.Material JFaceMaterial;

    /// <summary>
    /// The card it is, as the skills read it.
    /// </summary>
    public Card PlayerMonster
    {
        get { return card; }
    }

    /// <summary>
    /// What the party skills add to its damage and recovery multipliers, and its hp's multiplier.
    /// </summary>
    public float addDamageMultipier;
    public float addRecoverMPMultipier;
    public float hpMultipier = 1;

    /// <summary>
    /// When its active skill started to charge.
    /// </summary>
    public float StartSkillChargeTime;

    /// <summary>
    /// The stat buffs the passives keep on it, by their group: each adds its share to the damage
    /// multiplier, a new one of a group in place of the last.
    /// </summary>
    Dictionary<int, float> _statBuffs = new Dictionary<int, float>();

    /// <summary>
    /// Its card as the party skills read it (its race, its monster), its monster's id and race.
    /// </summary>
    public Card monsterPocket
    {
        get { return card; }
    }

    public int monsterID
    {
        get { return card.monsterId; }
    }

    public int CachedRace
    {
        get { return race; }
    }

    /// <summary>
    /// Its hp in battle: the team's, which its monsters share.
    /// </summary>
    public int JCurHP
    {
        get { return SkillInstance.lab.hp; }
    }

    public int JTotalHP
    {
        get { return SkillInstance.lab.maxHp; }
    }

    /// <summary>
    /// A passive's buff of the attack (a share: 0.05 is 5%); the buff's other figures (hp,
    /// recovery ...) stay 0 in the passives that keep one.
    /// </summary>
    public void AddStatBuffSkill(int groupId, float attack, params float[] others)
    {
        RemoveStatBuffSkill(groupId, 0);
        _statBuffs[groupId] = attack;
        damageMultipier += attack;
    }

    public void RemoveStatBuffSkill(int groupId, float attack, params float[] others)
    {
        float buff;
        if (!_statBuffs.TryGetValue(groupId, out buff))
            return;
        _statBuffs.Remove(groupId);
        damageMultipier -= buff;
    }

    /// <summary>
    /// Its attack in use; where it stands in the battle: the team's hp bar, which its monsters share.
    /// </summary>
    public int atk
    {
        get { return stats.BASE_PHYS_ATK; }
    }

    public UnityEngine.Transform _standby
    {
        get { return SkillInstance.lab.hpBar.transform; }
    }

    public UnityEngine.GameObject gameObject
    {
        get { return _standby.gameObject; }
    }

    public PlayerMonsterInstance(Card card)
    {
        this.card = card;
        card.instance = this;
        hp = card.totalHp;
        recover = card.totalRcv;
        element = card.element;
        race = card.race;
        stats._TEMP_PHYS_ATK = stats.BASE_PHYS_ATK = card.totalAtk;
    }

    public bool IS_DEAD()
    {
        return hp <= 0;
    }
}
