/// <summary>
/// A team card's monster during a battle: its hp (its share of the team's hp), its attack (in
/// foolInstance: the stored copy and the value in use), recovery, element and race, from the card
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
    public PlayerMonsterStats foolInstance = new PlayerMonsterStats();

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

    public PlayerMonsterInstance(Card card)
    {
        this.card = card;
        card.instance = this;
        hp = card.totalHp;
        recover = card.totalRcv;
        element = card.element;
        race = card.race;
        foolInstance._TEMP_PHYS_ATK = foolInstance.BASE_PHYS_ATK = card.totalAtk;
    }

    public bool IS_DEAD()
    {
        return hp <= 0;
    }
}
