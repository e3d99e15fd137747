using UnityEngine;

/// <summary>
/// Calls a function once its delay has passed, passing the pointer object as the enemy, then
/// removes itself if set to.
/// </summary>
public class DelayedFuncCallWithOdinReference : MonoBehaviour
{
	object _pointerObject;

	float _delay;

	float _timePassed;

	bool _selfDestroy;

	VoidDelegateEIFI _voidFunction;

	PlayerMonsterInstance _attacker;

	public void setPointerObject(object pointerObject)
	{
		_pointerObject = pointerObject;
	}

	public void setDelay(float delay)
	{
		_delay = delay;
	}

	public void setSelfDestroy()
	{
		_selfDestroy = true;
	}

	public void setNonSelfDestroy()
	{
		_selfDestroy = false;
	}

	public void setVoidFunction(VoidDelegateEIFI voidFunction)
	{
		_voidFunction = voidFunction;
	}

	public void setVoidFunction(System.Action<PlayerMonsterInstance, EnemyInstance, float, int> voidFunction)
	{
		_voidFunction = (attacker, enemyInstance, damage, element, attackType) => voidFunction(attacker, enemyInstance, damage, element);
	}

	/// <summary>
	/// The frame loop times the call in any case: nothing more accurate to set up.
	/// </summary>
	public void setUseMoreAccurateSetupCanvasDelegate()
	{
	}

	/// <summary>
	/// The call's purple gem goes from the attacker to the enemy (its particles fromParticle, then
	/// toParticle): the call gets both.
	/// </summary>
	public void setParticleCreationPurpleGem(PlayerMonsterInstance attacker, EnemyInstance enemyInstance, int fromParticle, int toParticle)
	{
		_attacker = attacker;
		_pointerObject = enemyInstance;
	}

	void Update()
	{
		if (_voidFunction == null)
			return;
		_timePassed += Time.deltaTime;
		if (_timePassed < _delay)
			return;
		VoidDelegateEIFI function = _voidFunction;
		_voidFunction = null;
		function(_attacker, _pointerObject as EnemyInstance, 0, 0, 0);
		if (_selfDestroy)
			Destroy(this);
	}
}
