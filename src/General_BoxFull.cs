using UnityEngine;
using SmartLocalization;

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
	
	public override void Setup(ViewData data = null)
	{
		base.Setup(data);

	}

	/// <summary>
	/// 박스의 최대치에 도달했을시 불린다.
	/// </summary>
	private void _BoxMax()
	{
		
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
		// The loading indicator shows before the scene change and covers the load.
		LoadingIndicatorView.Show();
		StateManager.ChangeScene(SceneName.Shop, new Shop_View.ViewData{tab = Shop_View.Tab.GemShop});
	}
}
