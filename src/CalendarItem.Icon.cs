using System.Collections;
using UnityEngine;

/// <summary>
/// The other half of CalendarItem: filling the slot's icon and the checked animation.
/// </summary>
public partial class CalendarItem
{
	/// <summary>
	/// Shows the item's reward: the icon of its type, its title and its value.
	/// </summary>
	private void SetupCalendarIcon(CalendarItemData itemData, int itemOffset) {
		if (icon != null)
			icon.SetSprite(itemData.rewardType.ToString());
		SetTitle(itemData.heading);
		SetRewardValue(itemData, true);
		SetItemState(itemData.itemState);
	}

	/// <summary>
	/// Marks the item checked: shows the overlay and starts the icon's pulse.
	/// </summary>
	private IEnumerator CheckedAnimationRoutine() {
		ShowIconOverlay();
		LoopAnimation();
		yield break;
	}
}
