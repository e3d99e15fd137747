/*
 * Fills one lucky draw option row. Init writes the title and message, adds a menu icon resized to
 * 75 by 75, and clones the button container into a radio button placed under it. Setting selected
 * marks that radio button and makes the row inaccessible while it is selected.
 */
using UnityEngine;

public class LuckyDrawFriendOption : Button {
	public Transform buttonContainer;
	public Transform iconContainer;
	public TextContent title_TC;
	public TextContent message_TC;

	RadioButton radioButton;

	public bool selected
	{
		set 
		{ 
			radioButton.selected = value; 
			SetAccessible(!value);
		}
	}

	public void Init(MenuIcon.IconType iconType, string title, string message)
	{
		title_TC.text = title;
		message_TC.text = message;

		MenuIcon menuIcon = MenuIcon.Create(GridViewType.NONE, iconType, iconContainer.gameObject);
		tk2dSlicedSprite iconSprite = menuIcon.GetComponent<tk2dSlicedSprite>();
		iconSprite.dimensions = new Vector2(75.0f, 75.0f);

		// This assigns the radio button that the selected setter writes to, so Init must run
		// before selected is set.
		radioButton = iMon.Utils.Instantiate(buttonContainer.gameObject).GetComponent<RadioButton>();
		radioButton.transform.parent = buttonContainer;
		radioButton.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		radioButton.transform.localPosition = new Vector3(0.0f, 0.0f, radioButton.transform.localPosition.z);
	}

	public override void Hover ()
	{
		return;
	}

	public override void Leave ()
	{
		return;
	}
}
