using System.Collections.Generic;

/// <summary>
/// Multi-select upgrade screen that also shows experience and gold labels.
/// </summary>
public class Inventory_Upgrade_Selection_Multi_View : Inventory_Selection_View
{
	private List<SortType> _availableSortType;

	public TextContent		exp_TC;
	public TextContent		gold_TC;
	
	public Inventory_Upgrade_Selection_Multi_View() {}
	
	/// <summary>
	/// Static and separate for each grid class, so each screen keeps its own scroll position.
	/// </summary>
	private static float _storedPosition = 0; // stored viewPosition for when returning to view.
	
	public override void SetStoredPosition(float i)
	{
		_storedPosition = i;
	}
	
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}

	public override float GetStoredPosition()
	{
		return _storedPosition;
	}

	protected override List<SortType> _GetAvailableSortType()
	{
		return _availableSortType;
	}

	protected override SortType _GetCurrentSortType()
	{
		return _gridViewData.sortType;
	}
	
	
	// Declare properties
	private SortType _sortType 		{set{ _gridViewData.sortType = value; }} // Assign to Grid Data
	
	protected override void _SetAvailableSortType( SortType sortType )
	{
		_availableSortType = new List<SortType> { sortType };
		_sortType = sortType;
	}
	
	/// <summary>
	/// The free cards but the one upgraded, up to five (the upgrade's slots) to pick; the exp they
	/// give and the coins that costs. Back or right return to the upgrade with the picks.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		_selection = new SelectionGridView(true, 5);
		_SetAvailableSortType(SortType.MERGE_EXP);
		haveBackButton = haveRightButton = true;
		_rightBtnName = "OK";
		_updateInformation();
	}

	protected override List<DataCardIcon> _CreateDataCardList()
	{
		return _DataCardList(FreeCards().FindAll(card => card != Managers.LobbyScene.selectedCard));
	}
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		_InitItemState(data, prefab);
	}

	/// <summary>
	/// Updates the item state.
	/// </summary>
	private void _InitItemState( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		prefab.SetBotText(GridViewDataCardIcon.BotTextType.MERGE_EXP);
		_MarkPick(prefab, Managers.LobbyScene.selectedAssistCards.IndexOf(data.card) + 1);
	}
	
	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
	}
	
	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
	
	/// <summary>
	/// A card picked is put back; another is picked while there is a slot for it.
	/// </summary>
	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		List<Card> picks = Managers.LobbyScene.selectedAssistCards;
		if (!picks.Remove(data.card) && picks.Count < _selection.max)
			picks.Add(data.card);
		_RefreshList();
		_updateInformation();
	}
	
	
	private void _updateInformation()
	{
		int exp = 0;
		foreach (Card card in Managers.LobbyScene.selectedAssistCards)
			exp += card.mergeExp;
		exp_TC.text = exp.ToString();
		gold_TC.text = exp.ToString();
	}
	
	
	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	
	public override void RightPressed()
	{
		BackPressed();
	}
	
	public void SetUpSubTitle()
	{
		
	}
	
	#region Custom
	
	public void UpdateSubTitle()
	{
		
	}

	#endregion
	
	
	public override void WillExit()
	{
		base.WillExit();
	}
} // End Class
