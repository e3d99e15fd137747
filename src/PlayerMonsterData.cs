/// <summary>
/// A monster's figures as a status icon shows them: its hp.
/// </summary>
public class PlayerMonsterData
{
	public int hp;
}
