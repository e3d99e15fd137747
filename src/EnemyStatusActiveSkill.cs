using UnityEngine;

/// <summary>
/// Base for skills that apply a timed status to enemies; the turn count and id are handed to the
/// status it creates.
/// </summary>
public abstract class EnemyStatusActiveSkill : ActiveSkill {
	/// <summary>
	/// One static flag shared by every enemy-status skill, so setting it affects all of them at
	/// once, not a single skill.
	/// </summary>
	public static bool blockedEnemyStatusActiveSkill = false;
	
	/// <summary>
	/// Number of turns the applied enemy status lasts.
	/// </summary>
	protected int _numOfTurn;
	protected int _id;
	
	//for classing
	protected int _grouping;
}
