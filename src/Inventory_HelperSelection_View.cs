using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helper picker: single selection only, with a scroll position kept across battles.
/// </summary>
public class Inventory_HelperSelection_View : Inventory_Selection_View
{
	private List<SortType> _availableSortType;

	/// <summary>
	/// Static, so it survives leaving for battle, which drops the view data.
	/// </summary>
	private static float _storedPosition = 0;
	public override void SetStoredPosition (float i){
		_storedPosition = i;
	}

	//전투로 들어갔다 오면 뷰 데이터도 다 사라지기 때문에 튜토리얼용 스크롤 위치는 static으로 일단 해결했습니다.
	public static void ResetStoredPosition ()
	{
		_storedPosition = 0;
	}

	private SortType _sortType{
		set {
			_gridViewData.sortType = value;
		}
	}
	
	/// <summary>
	/// Leaves only the one sort type given.
	/// </summary>
	protected override void _SetAvailableSortType (SortType sortType)
	{
		_availableSortType.Clear();
		_availableSortType.Add( sortType );
	}
	
	public override void Setup (ViewData data = null)
	{
		base.Setup (data);
		haveBackButton = true;
		
		Managers.LobbyScene = new GameStateEx
		(
			(card_t) => {
				// Selecting could move the step; it is saved here and restored afterwards.
				Card.Monster.Steps previousStep = Managers.LobbyScene.currentStep;
				selectSingleCard( card_t );
				Managers.LobbyScene.changeStateByStep( previousStep );
			}
			, (tk2dUIItem card) => {
				Card.Monster.Steps previousStep = Managers.LobbyScene.currentStep;
				selectSingleCard( card );
				Managers.LobbyScene.changeStateByStep( previousStep );

						
						// The tapped item must carry a GridViewDataCardIcon.
						var selectedCard = card.GetControl<GridViewDataCardIcon>();

				selectedCard.cardIcon.SetSelectHelper();
			}
		);

		Managers.LobbyScene.mySelectedState(ControlCardSelectHelper.dictHelperSelectState);

		Managers.LobbyScene.started();	

		Managers.LobbyScene.previousStep = Managers.LobbyScene.currentStep;

	}

	public override void WillEnter ()
	{
		// Stops server helper updates before the base enter runs.
		HelperController.Instance.DisableGSFromServer ();
		base.WillEnter ();
	}

	/// <summary>
	/// A battle brings cards home: with the box full, the pick stops until there is room.
	/// </summary>
	public override void OnEnterDidFinish ()
	{
		base.OnEnterDidFinish ();
		new InventoryRequire (BackPressed);
	}

	public override void OnItemInit (DataCardIcon data, GridViewDataCardIcon prefab)
	{
		prefab.cardIcon.OnReload();
		prefab.cardID 		= data.itemUid;
		prefab.prefabList 	= gridPrefab;
		
		// Every reused cell starts deselected.
		prefab.IsSelected	= false;
	}

	protected override void _MultiSelected (DataCardIcon data, GridViewDataCardIcon prefab)
	{
		
	}

	protected override void _SingleSelected (DataCardIcon data, GridViewDataCardIcon prefab)
	{
		//우선적으로 storedPosition을 갱신한다.
		_storedPosition = data.itemIndex;
		// Pushes the current state so a back press can return to it.
		previousState.Stack( _currentState );
		selectSingleCard(prefab.card_GO.transform);

			Managers.LobbyScene.switchStateByStep(Card.Monster.Steps.STEP2_SELECT_HELPER);
			
		prefab.cardIcon.SetSelectHelper();
	}
	
	public override void SetupTutorial ()
	{
		base.SetupTutorial ();
		
		// The tutorial hides the buttons and the multi-select controls.
		_HideButton ();
		_HideMultiSelectUIComponents ();
	}

	public override void BackPressed()
	{
		base.BackPressed();
	}

	public void	SetUpSubTitle()
	{
		_subTitle = _l("IDS_WK13_CLOG_MSG_SELECT_HELPER").FormatWithList( SelectHelperButtonTitle() );
	}

	public	void UpdateSubTitle()
	{
		_heraderAdapter.refreshSubTitle( _l("IDS_WK13_CLOG_MSG_SELECT_HELPER").FormatWithList( SelectHelperButtonTitle() ) );
	}

	public override float GetStoredPosition ()
	{
		return _storedPosition;
	}

	protected override List<SortType> _GetAvailableSortType ()
	{
		return _availableSortType;
	}

	protected override SortType _GetCurrentSortType ()
	{
		return _gridViewData.sortType;
	}

	/// <summary>
	/// The helper cards of the friends on offer.
	/// </summary>
	protected override List<DataCardIcon> _CreateDataCardList ()
	{
		List<Card> cards = new List<Card> ();
		foreach (Helper helper in HelperController.Instance.helpers)
			if (helper.helperCard != null)
				cards.Add (helper.helperCard);
		return _DataCardList (cards);
	}

	/// <summary>
	/// The card of the item tapped becomes the lobby's selected card.
	/// </summary>
	void selectSingleCard (Component item)
	{
		Managers.LobbyScene.selectedCard = ((DataCardIcon)item.GetComponent<GridViewDataCardIcon> ().data).card;
	}

	/// <summary>
	/// The steps the pick was at before a card was picked, the last on top.
	/// </summary>
	public class StateHistory : Stack<Card.Monster.Steps>
	{
		public void Stack (Card.Monster.Steps step)
		{
			Push (step);
		}
	}

	StateHistory previousState = new StateHistory ();

	Card.Monster.Steps _currentState {
		get { return Managers.LobbyScene.currentStep; }
	}

	/// <summary>
	/// The view's header: its subtitle.
	/// </summary>
	public class HeaderAdapter
	{
		Inventory_HelperSelection_View _view;

		public HeaderAdapter (Inventory_HelperSelection_View view)
		{
			_view = view;
		}

		public void refreshSubTitle (string subTitle)
		{
			_view._subTitle = subTitle;
		}
	}

	HeaderAdapter _heraderAdapter {
		get { return new HeaderAdapter (this); }
	}

	/// <summary>
	/// What the player taps to pick: a helper's card.
	/// </summary>
	string SelectHelperButtonTitle ()
	{
		return _l ("IDS_WK13_COMMBTN_SELECT_HELPER");
	}

	void _HideButton ()
	{
		haveLeftButton = haveRightButton = false;
		Setup_MenuBtn_L ();
		Setup_MenuBtn_R ();
	}

	/// <summary>
	/// One card at a time.
	/// </summary>
	void _HideMultiSelectUIComponents ()
	{
		_selection.isMultiSelect = false;
	}
}
