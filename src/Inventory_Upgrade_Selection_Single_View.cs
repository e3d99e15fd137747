using System.Collections.Generic;

/// <summary>
/// Single-select upgrade screen built on the shared selection base.
/// </summary>
public class Inventory_Upgrade_Selection_Single_View : Inventory_Selection_View
{
	private List<SortType> _availableSortType;

	public Inventory_Upgrade_Selection_Single_View() {}
	
	/// <summary>
	/// Static, so it persists between visits and is shared across instances.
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
	/// The player's cards below their top level, one to pick as the card to upgrade.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		_SetAvailableSortType(SortType.LEVEL);
		haveBackButton = true;
	}

	protected override List<DataCardIcon> _CreateDataCardList()
	{
		return _DataCardList(new List<Card>(ServerCom.user.inventory.cards.Values).FindAll(card => card.level < card.maxLevel));
	}
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}

	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}

	/// <summary>
	/// The card picked is the one to upgrade, with no card to feed it yet; back to the upgrade.
	/// </summary>
	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		Managers.LobbyScene.selectedCard = data.card;
		Managers.LobbyScene.selectedAssistCards.Clear();
		BackPressed();
	}

	public override void BackPressed()
	{
		base.BackPressed();
	}
	
	
	public void SetUpSubTitle()
	{
		
	}
	
	#region Custom

	public void UpdateSubTitle()
	{
		
	}

	#endregion

} // End Class
