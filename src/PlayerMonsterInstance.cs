/// <summary>
/// A team card's monster during a battle.
/// </summary>
public class PlayerMonsterInstance
{
    public int hp;

    /// <summary>
    /// The stats the skill multipliers write the boosted attack into.
    /// </summary>
    public PlayerMonsterStats foolInstance = new PlayerMonsterStats();

    public bool IS_DEAD()
    {
        return hp <= 0;
    }
}
