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

	public void setVoidFunction(VoidDelegateEIFI voidFunction)
	{
		_voidFunction = voidFunction;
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
		function(null, _pointerObject as EnemyInstance, 0, 0, 0);
		if (_selfDestroy)
			Destroy(this);
	}
}
