/// <summary>
/// A status on the player's team: Activate puts its effect on (and the status in force),
/// DeActivate takes it off; FunctionCalledEachEnemyRound is its hook in each enemies' round.
/// </summary>
public abstract class PlayerStatus : Status
{
	public virtual void Activate()
	{
	}

	public virtual void FunctionCalledEachEnemyRound(ref float delayTime)
	{
	}

	public override void EnemyRound(ref float delayTime)
	{
		FunctionCalledEachEnemyRound(ref delayTime);
	}

	/// <summary>
	/// The flags of a status's hit: no extra damage, nothing out of the ordinary.
	/// </summary>
	protected const int NO_EXTRA_DAMAGE = 0;
	protected const int everyThingIsNormal = 0;

	/// <summary>
	/// A status's attack on the team (its effect id): the screen flashes for response seconds.
	/// </summary>
	protected void GeneralAttack(float response, int id)
	{
		battleScene.MakeScreenColorWhite(id, response / 2, 0, response / 2, 0, 255, 255, 255);
	}

	/// <summary>
	/// A status's attack that swaps the team's gems, if exchange; none asks it here.
	/// </summary>
	protected void _exchangePlayerGem(bool exchange)
	{
	}

	/// <summary>
	/// A status's hit on each monster of the team, timeApart seconds apart: damageOf gives its damage
	/// (extraDamage more; attackOf the attack behind it), which the team's hp loses, as the skills
	/// change it.
	/// </summary>
	protected void _playerNormalGetHurt(int extraDamage, float timeApart, System.Func<PlayerMonsterInstance, float> attackOf, System.Func<PlayerMonsterInstance, float> damageOf,
		int ignoreReduceDamage, int ignoreIncreaseDamage, bool sideEffect, bool directAttack, bool ignoreDefence, bool isTesting)
	{
		battleScene.StartCoroutine(PlayerNormalGetHurt(extraDamage, timeApart, damageOf, directAttack, isTesting));
	}

	System.Collections.IEnumerator PlayerNormalGetHurt(int extraDamage, float timeApart, System.Func<PlayerMonsterInstance, float> damageOf, bool directAttack, bool isTesting)
	{
		foreach (PlayerMonsterInstance playerMonster in SkillInstance.lab.playerMonsterInstArray)
		{
			battleScene.MakePlayerGetHurt(null, damageOf(playerMonster) + extraDamage, -1, directAttack, isTesting);
			yield return new UnityEngine.WaitForSeconds(timeApart);
		}
	}
}
