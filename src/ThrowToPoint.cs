using UnityEngine;

/// <summary>
/// Moves the object along a ballistic arc until _aimTime has passed.
/// </summary>
public class ThrowToPoint : MonoBehaviour
{
	private float _countTime;
	private float _aimTime;
	private float _verVel;
	private float _horVel;
	private float _gravity;
	
	private void Reached()
	{
	}
	
	private void Update()
	{
        // assume reached, then decay position according to
        // elapsed time
		if (_countTime < _aimTime) {
			Vector3 p = transform.position;
			// The position step is the frame's time, never past the remaining time, as _countTime
			// advances by it.
			float ts = Mathf.Min(Time.deltaTime, _aimTime-_countTime);
            
			_countTime += Time.deltaTime;
            
			// Uses the mean velocity over the step, so the height follows v·t − g·t²/2 exactly
			// within each step.
			p.y += (_verVel-_gravity*ts/2)*ts;
			p.z += _horVel*ts;
			
			transform.position = p;
            
            _verVel -= _gravity*ts;
		}
	}
}
