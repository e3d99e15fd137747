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
	
	/// <summary>
	/// Puts a status of the skill (statusFor, null for none) on each enemy alive, none while enemy
	/// statuses are blocked: each takes the first step, then, once all have, the second.
	/// </summary>
	protected static void ActivateOnEnemies(System.Func<EnemyInstance, EnemyStatus> statusFor) {
		if (blockedEnemyStatusActiveSkill)
			return;
		System.Collections.Generic.List<EnemyStatus> statuses = new System.Collections.Generic.List<EnemyStatus>();
		foreach (EnemyInstance enemyInstance in lab.battleScene.enemyInstances) {
			EnemyStatus status = enemyInstance.JIsAlive() ? statusFor(enemyInstance) : null;
			if (status == null)
				continue;
			status.Activate(enemyInstance);
			statuses.Add(status);
		}
		foreach (EnemyStatus status in statuses)
			status.Activate2(status.enemyInstance);
	}
}
