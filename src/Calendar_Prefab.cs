/*
 * Lays out a calendar as one horizontal row of day cells. SetupItems grows the background, moves
 * the whole prefab up, then clones itemTemplate once per day, placing the clones left to right and
 * setting each one up from its CalendarItemData. AddSuperiorItem sets up superiorTemplate itself,
 * in place, as one featured cell. SetDialogBuilder must run before SetTitle or AddMessage, because
 * those write to the text meshes it takes from the host PopUpDialog. SetupItems appends to
 * _itemList, which must already exist.
 */
using System.Collections.Generic;
using UnityEngine;
using GameJSON;
using System;
 
public partial class Calendar_Prefab : MonoBehaviour
{
    public SingleButton_Prefab subDialogBTN;
    public ShowDetailDialog showDetailDialog;
    public GameObject particles;
    public GameObject separator;
    /// <summary>
    /// Used as an integer divisor in SetupItems, so 0 throws DivideByZeroException.
    /// </summary>
    public int itemPerRow = 7;
	public GameObject								itemTemplate;
	public GameObject								superiorTemplate;
	public int										itemHeight = 100;
	public int										itemWidth = 100;
	/// <summary>
	/// Horizontal step between cell centres in SetupItems; at 0, every cell lands on x = 0.
	/// </summary>
	private int										_itemNetSize;
	/// <summary>
	/// Passed unchanged to every cell's Setup, including the superior cell's.
	/// </summary>
	private int										_itemOffset;
	public int										superiorHeight;
	public int										superiorWidth;
	private bool									hasSuperiorItem;
	public float									visibleItemScale;
	private int										colliderHeight;
	private int										colliderWidth;
	public tk2dSlicedSprite							itemsBackground; 

	private List<CalendarItem>						_itemList;
	private CalendarItem							_superiorItem;
	private List<GameObject>						_rowContainers;

	private TextMesh								title_TM;
	private TextMesh								message_TM; 
    private bool                                    done;
	private Action									onBannerReady;

    public GameObject                               dbObject;
	#region PRIVATE MEMBER
	private float _titleHeight;
	#endregion

	#region MONOBEHAVIOR FUNCTION 

	/// <summary>
	/// Loads the config only when MonsterManager.Set is null; done is set only when the config was
	/// already loaded.
	/// </summary>
	void Start() {
        if (MonsterManager.Set == null)
        {
            SPConfigManager.LoadConfig();
        }else done = true;		
	}

	#endregion

	#region PUBLIC METHOD
	/// <summary>
	/// The json argument is ignored; setup runs in the SetupFromServer coroutine.
	/// </summary>
	public void SetupCalendar(SevenDaysListData json = null) {
        // The coroutine runs on this component, so disabling or destroying the calendar stops the
        // setup partway.
        StartCoroutine(SetupFromServer());
	}

	/// <summary>
	/// Only stores the callback.
	/// </summary>
	public void OnBannerReady(Action onBannerReady) {
		this.onBannerReady = onBannerReady;
	}

	/// <summary>
	/// The calendar writes its title and message on the dialog it is shown in, whose object its
	/// items' detail dialogs belong to.
	/// </summary>
	public void SetDialogBuilder(Transform dialogTransform) {
		// If the transform has no PopUpDialog, dialog is null and the next line throws.
		PopUpDialog dialog = dialogTransform.GetComponent<PopUpDialog>();
		title_TM = dialog.title_TM;
		message_TM = dialog.message_TM;
		dbObject = dialogTransform.gameObject;
	}

	/// <summary>
	/// The title is laid out as Title text and wrapped at lineLength.
	/// </summary>
	public void SetTitle(string title, int fontSize = 36, float lineSpacing = 1f, float lineLength = 400f) {
		CommonTextUtil.SetText_Multiline(title_TM, title, CommonTextUtil.TextType.Title, default(Vector3), lineLength);
	}

	/// <summary>
	/// Replaces rather than appends: the text mesh is emptied first, then filled with the new
	/// message.
	/// </summary>
	public void AddMessage(string message, int fontSize = 28, float lineSpacing = 1.2f, float lineLength = 400f) {
		message_TM.text = string.Empty;
		CommonTextUtil.SetText_Multiline(message_TM, message, CommonTextUtil.TextType.Title, default(Vector3), lineLength);
	}

	/// <summary>
	/// Adds to the current position, so each call moves the calendar up by a further heightOffset.
	/// </summary>
	void SetItemsLocalPosition(float heightOffset) {
		gameObject.transform.localPosition += new Vector3(0f, heightOffset);
	}

	/// <summary>
	/// Null data or a missing template does nothing. The template is reused in place, not cloned,
	/// and placed 74 units below the origin. If it had to be reparented it is hidden, and it is
	/// only shown again at the end, after setup.
	/// </summary>
	public void AddSuperiorItem(CalendarItemData superiorData = null)
	{
        if (superiorData != null && superiorTemplate != null)
        {
			superiorTemplate.transform.localPosition = new Vector3(0, -74f, 0);
            if (superiorTemplate.transform.parent != gameObject.transform)
            {
                superiorTemplate.transform.parent = gameObject.transform;
                superiorTemplate.SetActive(false);
            }

            _superiorItem = superiorTemplate.gameObject.GetOrAddComponent<CalendarItem>();
            if (_superiorItem != null)
            {
                if (superiorData.rewardType == Reward.Type.CAPSULE_MONSTER)
                    _superiorItem.Setup(superiorData, _itemOffset, SuperiorDownloadDone, true);
                else _superiorItem.SetupWithOutUrl(superiorData, _itemOffset);
            }
            superiorTemplate.SetActive(true); 
		}
	}

	private void SuperiorDownloadDone(Texture2D iconTexture) {}
	private void SetSuperiorLocalPosition()
	{
		if(_superiorItem != null)
		{
			_superiorItem.gameObject.transform.parent = gameObject.transform;
			_superiorItem.SetIconTexture(new Texture2D(superiorWidth, superiorHeight));
			_superiorItem.label_rewardValue.text = "";
			_superiorItem.gameObject.SetActive(false);
            _superiorItem.gameObject.transform.localScale = new Vector3(1, 1, 1);
		}
	}

	/// <summary>
	/// The parameters hide the fields of the same names. Width grows by the field colliderWidth,
	/// height grows by the parameter colliderHeight minus the field, and offset cancels out.
	/// Example: fields at 0 and a call of (100, 100, 42) give height −42 then +142, a net +100, and
	/// width +0.
	/// </summary>
	void SetCollider(int colliderWidth, int colliderHeight, int offset = 0)
    {
        if (itemsBackground != null)
        {
            itemsBackground.dimensions -= new Vector2Int(0, offset + this.colliderHeight);

            itemsBackground.dimensions += new Vector2Int(this.colliderWidth, offset + colliderHeight);
        }
    }

	public void SetupItems(List<CalendarItemData> itemData = null, bool isCenter = false) {		
		if(itemData != null && itemTemplate != null) {
            // Integer arithmetic: with _itemNetSize 120, 7 days and itemPerRow 7, the offset is
            // 120 × 6 / 7 = 102. SetCollider cancels it out.
            SetCollider(itemWidth, itemHeight, (_itemNetSize * (itemData.Count - 1)) / itemPerRow);
			// Integer division: itemHeight 100 and itemPerRow 7 move the calendar up by 14 on each
			// call.
			SetItemsLocalPosition(itemHeight / itemPerRow);

            for (int i = 0; i < itemData.Count; i++)
            {
                CalendarItemData item = itemData[i];

                // Worked example with _itemNetSize 120 and 7 days: 7 × −60 = −420, and (60 − 120)
                // / 2 = −30 is subtracted, which adds 30. So cell i sits at −390 + 120 i, from
                // −390 to 330.
                itemTemplate.transform.localPosition = new Vector3(itemData.Count * -(_itemNetSize / 2) + _itemNetSize * i - ((_itemNetSize / 2 - _itemNetSize) / 2), 0, 0);
                // The template is reparented under the calendar once and hidden, so only the
                // clones show.
                if (itemTemplate.transform.parent != gameObject.transform)
                {
                    itemTemplate.transform.parent = gameObject.transform;
                    itemTemplate.SetActive(false);
                }
                // Instantiate copies the template's inactive state, which is why the clone is
                // activated explicitly below. Its local position is copied only after reparenting
                // so that it is relative to the calendar.
                GameObject newItem = Instantiate(itemTemplate);
                newItem.name = "CalendarItemPrefabInstane";
                newItem.transform.parent = gameObject.transform;
                newItem.transform.localPosition = itemTemplate.transform.localPosition;
                newItem.SetActive(true);

                // Each item is an instance of the template, set up with its own day.
                CalendarItem calendarItem = newItem.GetOrAddComponent<CalendarItem>();
                if (calendarItem != null)
                {
                    if (item.rewardType == Reward.Type.CAPSULE_MONSTER)
                        calendarItem.Setup(item, _itemOffset);
                    else calendarItem.SetupWithOutUrl(item, _itemOffset);

                    _itemList.Add(calendarItem);
                    // After the reparenting above, the template's parent is this calendar, so this
                    // line activates the calendar itself.
                    itemTemplate.transform.parent.gameObject.SetActive(true);
                }
            }
		}
	}

    #endregion
}
