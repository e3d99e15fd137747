/// <summary>
/// A status left on the battle for some rounds, a player's (PlayerStatus) or an enemy's
/// (EnemyStatus): its id and the turns it has left. A status in force is in its battle scene's
/// roundAffectDatas: it puts itself there when it is activated (battleScene.AddRoundAffectData) and
/// takes itself out when it is deactivated; each enemies' round runs its round hook, each round
/// takes one of its turns, and the last one deactivates it. It saves its id and turns first.
/// </summary>
public abstract class Status
{
	public int id;

	public int numOfTurn;

	/// <summary>
	/// The object that shows the status while it is in force.
	/// </summary>
	public StatusMono statusMono;

	protected static BattleScene battleScene
	{
		get { return SkillInstance.lab.battleScene; }
	}

	public virtual void DeActivate()
	{
	}

	/// <summary>
	/// Runs the status's round hook in the enemies' round; delayTime holds the round for its effect.
	/// </summary>
	public abstract void EnemyRound(ref float delayTime);

	public int turnsFromNow()
	{
		return numOfTurn;
	}

	/// <summary>
	/// The status is gone: the object that showed it goes too.
	/// </summary>
	public void thisStatusIsRemovedFunc()
	{
		if (statusMono != null)
			UnityEngine.Object.Destroy(statusMono.gameObject);
		statusMono = null;
	}

	public virtual void Save(int[] saveArray, ref int saveArrayCounter)
	{
		saveArray[saveArrayCounter++] = id;
		saveArray[saveArrayCounter++] = numOfTurn;
	}

	protected void load(int[] saveArray, ref int saveArrayCounter)
	{
		id = saveArray[saveArrayCounter++];
		numOfTurn = saveArray[saveArrayCounter++];
	}
}
