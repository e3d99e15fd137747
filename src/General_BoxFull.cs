using UnityEngine;

/// <summary>
/// Box-full popup with extend and shop buttons.
/// </summary>
public class General_BoxFull : View
{
	public Transform cardIconContainer_T; 
	public TextContent message_TC; 
	public TextContent currrentSize_TC; 
	public TextContent maxSize_TC; 
	private SingleButton_Prefab extend_btn; 
	private SingleButton_Prefab inventory_btn; 
	public Transform extend_btn_T; 
	public Transform inventory_btn_T;
	public Transform inventoryOnly_btn_T;

	public GameObject panel_GO;
	
	public float startPositionX;
	public float targetPositionX;

	/// <summary>
	/// What the popup offers: the box extension and the box, or (at the box's most) the box only;
	/// and what its back does.
	/// </summary>
	static bool _isMax;
	static System.Action _back;

	public static void ShowLocalBoxFull(System.Action back, System.Action onShown)
	{
		_Show(back, false);
		if (onShown != null)
			onShown();
	}

	public static void ShowLocalBoxMax(System.Action back)
	{
		_Show(back, true);
	}

	public static void ShowEnemyBoxFull(System.Action back)
	{
		_Show(back, false);
	}

	/// <summary>
	/// The popup over the view on screen, which it goes with when the view is left.
	/// </summary>
	static void _Show(System.Action back, bool isMax)
	{
		_back = back;
		_isMax = isMax;
		General_BoxFull popup = NGUITools.AddChild(ViewController.instance.overlayLayer_T.gameObject, Resources.Load<GameObject>("Views/Prefabs/" + ViewIndex.GENERAL_BOXFULL.FilePath())).GetComponent<General_BoxFull>();
		popup.name = ViewIndex.GENERAL_BOXFULL.ToString();
		ViewController.currentView.onSwitchingView += popup._Close;
		popup.SetupBasicComponents();
		popup.Setup();
	}

	public override void Setup(ViewData data = null)
	{
		base.Setup(data);
		if (_isMax) {
			message_TC.Refresh(_l("IDS_KR_POPUPINVENTORYMAX_BODY"));
			inventory_btn = CommonButtonMiniFactory.CreateWithTitleText(_l("IDS_KR_POPUP_INVENTORYCARD_BUTTON02"),inventoryOnly_btn_T,Color.white,_BoxMax);
		} else
			_ExtendBox();
	}

	public override void BackPressed()
	{
		_Close();
		_back();
	}

	void _Close()
	{
		ViewController.currentView.onSwitchingView -= _Close;
		Destroy(gameObject);
	}

	/// <summary>
	/// 박스의 최대치에 도달했을시 불린다.
	/// Makes room instead: to the card box's sale.
	/// </summary>
	private void _BoxMax()
	{
		_Close();
		ViewController.SwitchView(ViewIndex.INVENTORY_SELL);
	}

	/// <summary>
	/// Rebuilds both buttons, destroying old ones first so repeat calls do not stack them.
	/// </summary>
	private void _ExtendBox()
	{
		
		// The message is cleared first, then filled once the buttons are built.
		message_TC.Refresh("");
		currrentSize_TC.Refresh(_l("IDS_ICON_TEXT1"));
		maxSize_TC.Refresh(_l("IDS_ICON_TEXT2"));
		
		if(inventory_btn != null) Destroy(inventory_btn.gameObject);
		// This shop button is placed under extend_btn_T and the next under inventory_btn_T,
		// crossing the field names.
		inventory_btn = CommonButtonMiniFactory.CreateWithTitleText(_l("IDS_KR_POPUP_INVENTORYCARD_BUTTON01"),extend_btn_T,Color.white,_ShowShopWithGem);
		
		if(extend_btn != null) Destroy(extend_btn.gameObject);
		extend_btn = CommonButtonMiniFactory.CreateWithTitleText(_l("IDS_KR_POPUP_INVENTORYCARD_BUTTON02"),inventory_btn_T,Color.white,_BoxMax);
		
		message_TC.Refresh(_l("IDS_KR_POPUPINVENTORYEXTEND_BODY"));
	}

	private void _ShowShopWithGem()
	{
		UserInteractionData.LogShopExitWithNotificationRead();
		_Close();
		// The loading indicator shows before the scene change and covers the load.
		LoadingIndicatorView.Show();
		StateManager.ChangeScene(SceneName.Shop, new Shop_View.ViewData{tab = Shop_View.Tab.GemShop});
	}
}
