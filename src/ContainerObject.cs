using UnityEngine;

/// <summary>
/// A panel holding other objects; SetLock marks it locked while it waits for an answer.
/// </summary>
public class ContainerObject : iMonoBehaviour {
	public bool isLocked;

	public void SetLock(bool locked) {
		isLocked = locked;
	}
}
