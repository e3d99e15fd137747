/*
 * Shows one calendar day as a cell. Setup stores a CalendarItemData, greys the title, overlay and
 * reward label unless the day's state is ENABLE, and then calls SetupCalendarIcon with the given
 * offset. SetButton and SetSubIconButton connect tap handlers that first run an optional caller
 * action and then rebuild the shared ShowDetailDialog from the stored data, so Setup has to run
 * before any tap. SetIconTexture and SetTitleVisibility let other code, such as the detail dialog,
 * restyle a cell directly.
 */
using UnityEngine;
using System;

public partial class CalendarItem : MonoBehaviour
{
	/// <summary>
	/// Carried in CalendarItemData.itemState. SetItemData treats only ENABLE as undimmed; NONE,
	/// DISABLE and IN_PROGRESS all grey the cell.
	/// </summary>
	public enum ITEM_STATE
	{
		NONE,
		ENABLE,
		DISABLE,
		IN_PROGRESS
	}
	 
	public tk2dSprite           icon;
	public tk2dSprite            icon_Overlay;
	public TextContent          label_Title;
	private MenuIcon            menuIcon;
	public GameObject           circularMoveBorber;
	public tk2dSpriteCollectionData[]   tk2dIconCollectionData;
    public tk2dTextMesh         label_rewardValue;
	public SingleButton_Prefab	button;
	public SingleButton_Prefab	subIconButton;

	/// <summary>
	/// Stored by Setup through SetItemData and handed to the detail dialog on every tap; it stays
	/// null until Setup has run.
	/// </summary>
	private CalendarItemData 	itemData;
	private Checkbox			checkbox;
	private GameObject			dbObject;
	private ShowDetailDialog	showDetailDialog;

	/// <summary>
	/// Stores the dialog references and opens the detail dialog at once through SetItemOnTap. It
	/// then shows the button and makes each later tap run onButtonTap first and rebuild the dialog
	/// second.
	/// </summary>
	public void SetButton(GameObject dbObject, ShowDetailDialog showDetailDialog, Action onButtonTap = null) {
		this.dbObject 			= dbObject;
		this.showDetailDialog 	= showDetailDialog;

		SetItemOnTap();
		button.gameObject.SetActive(true);

		// Assigning onUpTap replaces any handler from an earlier call instead of adding another
		// one.
		button.onUpTap = (x , y) => {
			if(onButtonTap != null) onButtonTap();
			SetItemOnTap();
		};
	}

	/// <summary>
	/// The dialog is deactivated before SetupDetailDialog, which activates it again, so it is
	/// rebuilt for this cell even when it is already open. A destroyed or missing dialog tests
	/// false, and then the tap only runs the caller's action.
	/// </summary>
	private void SetItemOnTap() {
		if(showDetailDialog) {
			showDetailDialog.gameObject.SetActive(false);
			showDetailDialog.SetupDetailDialog(this.itemData);
		}
	}

	/// <summary>
	/// Each part is greyed only if it is assigned. The title's font is also swapped, so a dimmed
	/// title changes typeface as well as colour.
	/// </summary>
	private void SetDimForUnchecked() {
		if(icon_Overlay != null) {
			icon_Overlay.GetComponent<tk2dSprite>().color = new Color(0.43f, 0.43f, 0.43f);
		}

        if (label_Title != null) {
            label_Title.GetComponent<TextMesh>().color = new Color(.61f, .61f, .61f);
            label_Title.GetComponent<TextMesh>().font = FontManager.instance._kalinga;
        }

        if (label_rewardValue != null) {
            label_rewardValue.color = new Color(.61f, .61f, .61f);
        }
	}

	/// <summary>
	/// Uses whatever dialog an earlier SetButton stored; without one, a tap only runs onButtonTap.
	/// It hides the main button and puts the handler on subIconButton instead.
	/// </summary>
	public void SetSubIconButton(Action onButtonTap = null) {
		SetItemOnTap();
		button.gameObject.SetActive(false);

		subIconButton.onUpTap = (x , y) => {
			if(onButtonTap != null) onButtonTap();
			SetItemOnTap();
		};
	}

	private void SetItemData(CalendarItemData itemData) {
		this.itemData = itemData;

		if(itemData.itemState == CalendarItem.ITEM_STATE.ENABLE) {

		} else {
			SetDimForUnchecked();
		}
	}

	/// <summary>
	/// Same as Setup with no download callback and the default ratio setting.
	/// </summary>
	public void SetupWithOutUrl(CalendarItemData itemData, int itemOffset = 0) {
		this.Setup(itemData, itemOffset);
	}

	/// <summary>
	/// Order matters: the data is stored and dimmed before the icon is built. When onDownloadDone
	/// is given, it is called immediately with null rather than with a texture.
	/// </summary>
	public void Setup(CalendarItemData itemData, int itemOffset = 0, Action<Texture2D> onDownloadDone = null, bool keepImageDefaultRatio = false ) {
		SetItemData(itemData);
		SetupCalendarIcon(itemData, itemOffset);

        if (onDownloadDone != null)
        {
            onDownloadDone(null);
        }
	}

	public void SetThisGrandItem(bool isGrandItem = false) {
		if(isGrandItem) {
		}
	}

    /// <summary>
    /// Shows the icon and resets its material tint to opaque white, which undoes any earlier
    /// greying of the icon. A null texture keeps the current sprite, and keepRatio chooses which
    /// SpriteUtility call fits the texture.
    /// </summary>
    public void SetIconTexture(Texture2D texture = null, bool keepRatio = false) {
        if (icon == null) return;
        icon.gameObject.SetActive(true);

        icon.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);

        if (texture != null) {
            if (keepRatio)
                SpriteUtility.SetTk2dSpriteKeepRatio(texture, icon);
            else SpriteUtility.SetTk2dSprite(texture, icon, true);
        }
    }

	private void SetTitle(string title = "") {
        label_Title.Text = GameRes.GetPublicString(itemData.title, title);
	}

	public void SetTitleVisibility(bool isShow = true) {
        if (label_Title != null)
        {
            if (isShow)
                label_Title.Show();
            else label_Title.Hide();
        }
	}

	void SetRewardValue(CalendarItemData itemData, bool isShow = false) {
        if (label_rewardValue == null) return;

		if (isShow) {
            // Example: rewardValue 1500 gives "x1,500", 7 gives "x7", and 0 gives an empty label
            // rather than "x0".
            this.label_rewardValue.text = itemData.rewardValue == 0 ? string.Empty : "x" + $"{itemData.rewardValue:#,###0}";
        }
		else {
			this.label_rewardValue.text = string.Empty;
		}
	}
	
	public void PlayCheckedAnimation()
	{
		this.StartCoroutineWithCheck(CheckedAnimationRoutine());
	}

	void LoopAnimation() {
		menuIcon = gameObject.GetOrAddComponent<MenuIcon>();
		menuIcon.SetScaleChange_Custom(10f, 1.2f);
	}

	private void SetItemState(ITEM_STATE itemState = ITEM_STATE.NONE) {
		switch(itemState) {
			case ITEM_STATE.NONE: {
				break;
			}
			case ITEM_STATE.ENABLE: {
				// A claimed day shows its check over the icon.
				ShowIconOverlay();
				break;
			}
			case ITEM_STATE.DISABLE: {
				HideIconOverlay();
				break;
			}
			case ITEM_STATE.IN_PROGRESS: {
				break;
			}
			default: break;
		}
	}

	#region LOCAL METHOD

	private void ShowIconOverlay() {
		this.icon_Overlay.gameObject.SetActive(true);
	}

	private void OnBorderRotateUpdate(object newVal) {
		circularMoveBorber.transform.localRotation = Quaternion.Euler(((Vector3)newVal));
	}

	private void OnBorderScaleUpdate(object newVal) {
		circularMoveBorber.transform.localScale = ((Vector3)newVal);
	}

	private void HideIconOverlay() {
		this.icon_Overlay.gameObject.SetActive(false);
	}

	private void OnBorderMoveUpdate(object newVal) {
		circularMoveBorber.transform.localPosition = ((Vector3)newVal);
	}
	#endregion
}
