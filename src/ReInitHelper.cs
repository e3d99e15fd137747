/// <summary>
/// Holds the team that the skill multipliers act on; index i of overrideTeamCardsExcludeHelper
/// matches index i of p_inits.
/// </summary>
public class ReInitHelper
{
    public static ReInitHelper instance = new ReInitHelper();

    /// <summary>
    /// The only caster allowed to scale the team's attack.
    /// </summary>
    public PlayerMonsterInstance caster;

    public Card[] overrideTeamCardsExcludeHelper;
    public int[] overridePic;
    public int[] overrideCD;

    public PlayerMonsterStats[] p_inits;

    /// <summary>
    /// The attack figures the multipliers start from are the team's cards' own again.
    /// </summary>
    public void Reinit()
    {
        p_inits = new PlayerMonsterStats[overrideTeamCardsExcludeHelper.Length];
        for (int i = 0; i < p_inits.Length; i++)
            p_inits[i] = overrideTeamCardsExcludeHelper[i].instance.stats;
    }
}
