using UnityEngine;

/// <summary>
/// A panel holding other objects; a locked panel takes no taps.
/// </summary>
public class ContainerObject : iMonoBehaviour {
	public bool isLocked;

	public void SetLock(bool locked) {
		isLocked = locked;
	}
}
