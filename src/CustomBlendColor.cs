using UnityEngine;

/// <summary>
/// The board's shade: the colour of the gems' renderers is multiplied by a value (1: as drawn) that
/// moves toward its target at a velocity per second; MultiSet darkens, Set sets it back.
/// </summary>
public class CustomBlendColor : MonoBehaviour
{
	public static CustomBlendColor instance;

	public float value = 1;

	float _target = 1;
	float _velocity;

	void Awake()
	{
		instance = this;
	}

	public void Set(float target, float velocity)
	{
		_target = target;
		_velocity = velocity;
	}

	public void MultiSet(float target, float velocity)
	{
		Set(value * target, velocity);
	}

	void Update()
	{
		if (value == _target)
			return;
		value = Mathf.MoveTowards(value, _target, _velocity * Time.deltaTime);
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
			renderer.material.color = new Color(value, value, value);
	}
}
