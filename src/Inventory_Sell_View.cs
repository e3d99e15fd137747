using System.Collections.Generic;

/// <summary>
/// Sell screen built on multi selection, with labels for the selected count and price.
/// </summary>
public class Inventory_Sell_View : Inventory_Selection_View
{
	private List<SortType> _availableSortType;
	
	
	public TextContent			sellCount_TC;
	public TextContent			sellPrice_TC;
	
	
	public Inventory_Sell_View() {}
	
	/// <summary>
	/// Static, so it is shared across instances and separate from the stored positions of the other
	/// grid views.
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

	/// <summary>
	/// The cards picked, in the order picked.
	/// </summary>
	private List<Card> _selectedCards = new List<Card>();
	
	
	// Declare properties
	private SortType _sortType { set{ _gridViewData.sortType = value; } } // Assign to Grid Data
	
	protected override void _SetAvailableSortType( SortType sortType )
	{
		_availableSortType = new List<SortType> { sortType };
		_sortType = sortType;
	}
	
	/// <summary>
	/// The free cards by their coins, several to pick; the free cards of the data's object0 (a
	/// list) come picked. Right sells the picks.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		_selection = new SelectionGridView(true);
		_SetAvailableSortType(SortType.SELL_COIN);
		haveBackButton = haveRightButton = true;
		_rightBtnName = "Sell";
		_selectedCards = data != null && data.object0 is List<Card> ? ((List<Card>)data.object0).FindAll(FreeCards().Contains) : new List<Card>();
		_UpdateInformation();
	}

	protected override List<DataCardIcon> _CreateDataCardList()
	{
		return _DataCardList(FreeCards());
	}
	
	#region Custom Implimentation
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		_InitItemState(data, prefab);
	}
	
	/// <summary>
	/// Updates the item state.
	/// </summary>
	private void _InitItemState( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		prefab.SetBotText(GridViewDataCardIcon.BotTextType.SELL_COIN);
		_MarkPick(prefab, _selectedCards.IndexOf(data.card) + 1);
	}
	
	
	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		if (!_selectedCards.Remove(data.card))
			_selectedCards.Add(data.card);
		_RefreshList();
		_UpdateInformation();
	}
	
	
	/// <summary>
	/// How many cards are picked, and the coins they fetch.
	/// </summary>
	private void _UpdateInformation()
	{
		int price = 0;
		foreach (Card card in _selectedCards)
			price += card.sellPrice;
		sellCount_TC.text = _selectedCards.Count.ToString();
		sellPrice_TC.text = price.ToString();
	}
	
	
	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	#endregion
	
	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	/// <summary>
	/// Sells the picks once the player confirms: the coins go to the player and the box shows
	/// what is left.
	/// </summary>
	public override void RightPressed()
	{
		if (_selectedCards.Count == 0)
			return;
		DialogBuilder db = new DialogBuilder("Sell", "Sell " + sellCount_TC.text + " card(s) for " + sellPrice_TC.text + " coins?");
		db.AddButton("Sell", () => StartCoroutine(BackendEx.SellCards(_selectedCards, result => {
			if (result == null)
				return;
			Toast.instance.ShowMessage("+" + result["coins"] + " coins: " + ServerCom.user.coin);
			_selectedCards.Clear();
			_RefreshList();
			_UpdateInformation();
		})));
		db.AddButton("Cancel");
		db.Show();
	}
	
	
	public void SetUpSubTitle()
	{
		
	}
	
	public void _UpdateSubTitle()
	{
		
	}
	

} // End Class
