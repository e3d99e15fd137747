/// <summary>
/// The team's heal of a round: while its heal is being counted (isInTurnOfHeal), the skills' heals
/// add to it (heal) rather than heal at once.
/// </summary>
public class CSamSung
{
	public static CSamSung instance = new CSamSung();

	public bool isInTurnOfHeal;

	public float heal;
}
