using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A panel holding other objects; SetLock marks it locked while it waits for an answer.
/// </summary>
public class ContainerObject : iMonoBehaviour {
	public bool isLocked;

	public TextContent horizontal_TC;

	public void SetLock(bool locked) {
		isLocked = locked;
	}

	/// <summary>
	/// Shows the text across the panel; its paging arrows and icon are art, not drawn here.
	/// </summary>
	public void SetHorizontalComponent(string text, List<ScrollPagination.Arrows> arrows, string iconName) {
		horizontal_TC.text = text;
	}
}
