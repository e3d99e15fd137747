using System.Collections;
using UnityEngine;

/// <summary>
/// The picture of an enemy.
/// </summary>
public class EnemyImage : MonoBehaviour
{
	/// <summary>
	/// Whether the image shows.
	/// </summary>
	public bool mIsActive
	{
		get { return gameObject.activeInHierarchy; }
	}

	/// <summary>
	/// Moves the image's local position to target over time seconds.
	/// </summary>
	public IEnumerator moveToTargetPosition(Vector3 target, float time)
	{
		Vector3 start = transform.localPosition;
		float timePassed = 0;
		while (timePassed < time)
		{
			timePassed += Time.deltaTime;
			transform.localPosition = Vector3.Lerp(start, target, timePassed / time);
			yield return null;
		}
		transform.localPosition = target;
	}
}
