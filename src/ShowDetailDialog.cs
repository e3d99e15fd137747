/*
 * A pop-up that describes one calendar day. SetupDetailDialog sets the message from the day's
 * title key, shows the dialog, and sets up the CalendarItem on itemTemplate with the same data,
 * choosing Setup or SetupWithOutUrl by reward type just as the calendar does. The left button,
 * wired in Awake, only hides the dialog.
 */
using System.Collections.Generic;
using UnityEngine; 
using System;

public class ShowDetailDialog : MonoBehaviour {
	private GameObject itemGameObject;
	public TextContent title_TM;
	public TextContent message_TM;
	public SingleButton_Prefab buttonL;
	public SingleButton_Prefab buttonR;

	public GameObject itemTemplate;

	public tk2dSlicedSprite background;

	private List<CalendarItem> calendarItem;

    void Awake() {
		buttonL.onUpTap = (go, touchId) => Exit();
	}

    void Exit() {

		this.gameObject.SetActive(false);
	}

	private void EnterRebuyFlow() {
	}

	public void SetupDetailDialog(CalendarItemData itemData) {
		this.message_TM.Text = GameRes.GetPublicString(itemData.title);
		gameObject.SetActive(true);

        AddCalendarItem(itemData);
	}

	private void AddCalendarItem(CalendarItemData itemData) {
		// Needs a CalendarItem on itemTemplate, otherwise this throws. The icon is reset to white
		// and the title hidden before the item is set up, so the preview shows no title.
		itemTemplate.GetComponent<CalendarItem>().SetIconTexture();
		itemTemplate.GetComponent<CalendarItem>().SetTitleVisibility(false);
		
		if (itemData.rewardType == Reward.Type.CAPSULE_MONSTER) {
			itemTemplate.GetComponent<CalendarItem>().Setup(itemData);
		} else {
			itemTemplate.GetComponent<CalendarItem>().SetupWithOutUrl(itemData);
		}
		this.SetRelativePosition();
	}

	public void SetRelativePosition() {
	}
}
