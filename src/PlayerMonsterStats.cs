/// <summary>
/// Attack figures of a team monster: the stored copy a multiplier starts from and the value in use.
/// </summary>
public class PlayerMonsterStats
{
    public int _TEMP_PHYS_ATK;
    public int BASE_PHYS_ATK;
}
