/*
 * Holds the game data for one kind of monster: race, element, rarity, size, skills, stat ranges
 * for cards and enemies, coin and merge values, and evolution and shadow data. The JSON
 * constructor copies every field and then reports the id to MonsterMaster; the other constructors
 * set the id at most. Card extends this class and reads the protected merge and coin bases when
 * its level is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Monster
{
    public int monsterId;
    public string name;
    public int seriesId;
    public int levelType;
    public enum Flag
    {
        NONE, SKILL_LEVEL_UP, PERFECT_MERGE, BONUS_INC_1, BONUS_INC_2, BONUS_INC_3
    };
    public enum RacialType
    {
        NONE, HUMAN, MONSTER, FAIRY, DRAGON, GOD, EVOLVE, UPGRADE, DEVIL, BONUS
    };
    public RacialType type;
    public int attribute;
    /// <summary>
    /// The elements as the board counts them (the attribute less one); NONE for a monster without
    /// a second element.
    /// </summary>
    public enum Element
    {
        /// <summary>
        /// With NONE at -1, the members line up with attribute - 1: attribute 1 is WATER, 2 is
        /// FIRE, and 0 gives NONE.
        /// </summary>
        NONE = -1, WATER, FIRE, EARTH, LIGHT, DARK
    };
    /// <summary>
    /// Starts as NONE.
    /// </summary>
    public Element subElement = Element.NONE;
    public int star;
    public enum RareType
    {
        NONE, NORMAL, BRONZE, SILVER, GOLD, PLATINUM
    };
    public RareType rare;
    public int size;
    public float width;
    public float height;
    public int maxLevel;
    public int expType;
    public int attackDuration;

    public LeaderSkill leaderSkill;
    public NormalSkill normalSkill;
    /// <summary>
    /// The party skill the monster brings to a team (a TrainerBook.SkillType; 0 none).
    /// </summary>
    public int partySkillId;

    /// <summary>
    /// Protected, so Card's level setter can read them; merge exp and sell coin add their increment
    /// for each level.
    /// </summary>
    protected int baseMergeExp;
    protected int incMergeExp;
    protected int baseSellCoin;
    protected int incSellCoin;
    protected int baseKillCoin;
    protected int incKillCoin;
    public int baseEvolveCoin;

    public int minCardHP;
    public int maxCardHP;
    public int minCardAttack;
    public int maxCardAttack;
    public int minCardRecover;
    public int maxCardRecover;

    public int minEnemyHP;
    public int incEnemyHP;
    public int minEnemyAttack;
    public int incEnemyAttack;
    public int minEnemyDefense;
    public int incEnemyDefense;

    public int evolveMonsterId;
    public List<int> evolutionRule;

    private int _shadowOffsetX;
    private int _shadowOffsetY;
    private int _shadowType;
    // Pixel Size of Texture
    public int shadowOffsetX;
    public int shadowOffsetY;

    public int groupId;

    // Flags
    public Flag flags;

    public bool isUltimateEvolvable;

    public string appearFloor;

    /// The size loadTexture gives the monster's body.
    public float bodyScale = 1f;

    /// <summary>
    /// Sets nothing, so every field keeps its default.
    /// </summary>
    protected Monster()
    {
    }

    public Monster(int id)
    {
        monsterId = id;
    }

    public Monster(GameJSON.Monster monsterData)
    {
        monsterId = monsterData.monsterId;
        name = monsterData.name;
        seriesId = monsterData.seriesId;
        levelType = monsterData.levelType;
        type = (RacialType)monsterData.type;
        attribute = monsterData.attribute;
        star = monsterData.star;
        rare = (RareType)monsterData.rare;
        size = monsterData.size;
        width = (float)monsterData.width;
        height = (float)monsterData.height;
        maxLevel = monsterData.maxLevel;
        expType = monsterData.expType;
        attackDuration = monsterData.attackDuration;
        // A leader skill object is made even when the id is 0; the normal skill is made only when
        // the JSON has one.
        leaderSkill = new LeaderSkill(monsterData.leaderSkillId);
        partySkillId = monsterData.partySkillId;
        if (monsterData.normalSkill != null)
            normalSkill = new NormalSkill(monsterData.normalSkill);
        baseMergeExp = monsterData.baseMergeExp;
        incMergeExp = monsterData.incMergeExp;
        baseSellCoin = monsterData.baseSellCoin;
        incSellCoin = monsterData.incSellCoin;
        baseKillCoin = monsterData.baseKillCoin;
        incKillCoin = monsterData.incKillCoin;
        baseEvolveCoin = monsterData.baseEvolveCoin;
        minCardHP = monsterData.minCardHP;
        maxCardHP = monsterData.maxCardHP;
        minCardAttack = monsterData.minCardAttack;
        maxCardAttack = monsterData.maxCardAttack;
        minCardRecover = monsterData.minCardRecover;
        maxCardRecover = monsterData.maxCardRecover;
        minEnemyHP = monsterData.minEnemyHP;
        incEnemyHP = monsterData.incEnemyHP;
        minEnemyAttack = monsterData.minEnemyAttack;
        incEnemyAttack = monsterData.incEnemyAttack;
        minEnemyDefense = monsterData.minEnemyDefense;
        incEnemyDefense = monsterData.incEnemyDefense;
        evolveMonsterId = monsterData.evolveMonsterId;
        // A null rule array becomes an empty list.
        evolutionRule = new List<int>(monsterData.evolutionRule ?? new int[0]);
        shadowOffsetX = monsterData.shadowOffsetX;
        shadowOffsetY = monsterData.shadowOffsetY;
        // Goes through the shadowType property into _shadowType.
        shadowType = monsterData.shadowType;
        groupId = monsterData.groupId;
        flags = (Flag)monsterData.flags;
        isUltimateEvolvable = monsterData.isUltimateEvolvable;
        appearFloor = monsterData.appearFloor;
        // Called last, after every field is set.
        MonsterMaster.Learn(monsterId);
    }

    /// The monster a card shows.
    public Monster(Card card) : this(card.monsterId)
    {
    }

    /// Takes the monster of the given number; the number names its texture.
    public void GetXmlData(int monsterNumber)
    {
        // Only the id changes; every other field keeps its value.
        monsterId = monsterNumber;
    }

    /// Puts the monster's texture on the target's renderer and, when scaled, sizes the target by bodyScale.
    public void loadTexture(GameObject target, int frame, Action onLoaded, bool scaled)
    {
        // Loads the texture from Resources by the id as text, so monster 123 loads "123"; a
        // missing resource gives a null texture.
        target.GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture2D>(monsterId.ToString());
        // A bodyScale of 1 keeps the target at unit scale; 1.5 makes it 1.5 on every axis.
        if (scaled)
            target.transform.localScale = Vector3.one * bodyScale;
        // Runs at once, because the load is synchronous.
        if (onLoaded != null)
            onLoaded();
    }

    public Monster(string[] monsterData)
    {
    }

    public Monster(MonsterTable.Monster tableMonster)
    {
        monsterId = tableMonster.monsterId;
    }

    public Element element
    {
        // attribute 3 gives EARTH; 6 gives 5, which casts but names no member.
        get { return (Element)(attribute - 1); }
    }

    public int shadowType
    {
        get { return _shadowType; }
        set { _shadowType = value; }
    }
}
