/*
 * Keeps the pick settings for card-picking grids and sends each tap on a grid's card to single or
 * multiple picking. SelectionGridView holds the pick mode and limit; on each tap the base class
 * reads isMultiSelect to choose _MultiSelected or _SingleSelected. Subclasses supply the card
 * list, the sort type and both handlers, and use _MarkPick and FreeCards for the pick mark and the
 * pool of cards.
 */
using System.Collections.Generic;

public class SelectionGridView
{
	private int[] _selectedIds;
	private int _max;
	private bool _isMultiSelect;
	private bool _isShiftItems;
	public bool isSelectedAll;

	public SelectionGridView( bool isMultiSelect, int max = 0, bool isShiftItems = false, int[] selectedIds = null)
	{
		this.isMultiSelect = 	isMultiSelect;
		this.max = 				max;
		this.isShiftItems = 	isShiftItems;
		this.selectedIds = 		selectedIds;
	}

	public int[]	selectedIds	{ set { _selectedIds = value; } }
	public int 		max			{ get { return _max; } set { _max = value; } }
	/// <summary>
	/// Turning multi-select on turns item shifting off, and the reverse; the constructor sets
	/// isShiftItems after this, so its own argument wins.
	/// </summary>
	public bool 	isMultiSelect 	{ get { return _isMultiSelect; } set {
		_isMultiSelect = value;
		isShiftItems = !value;
	} 
	}
	public bool 	isShiftItems 	{ set { _isShiftItems = value; } }
}
		

public abstract class Inventory_Selection_View : Inventory_BaseGrid_View
{
	#region Abstract
	
	protected abstract List<SortType> _GetAvailableSortType();

	protected abstract SortType _GetCurrentSortType();

	protected abstract void _SetAvailableSortType( SortType sortType );

	protected abstract void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab );

	protected abstract void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab );

	protected abstract List<DataCardIcon> _CreateDataCardList();
	
	#endregion

	
	/// <summary>
	/// Single selection unless the view sets up another.
	/// </summary>
	protected SelectionGridView _selection = new SelectionGridView(false);

	#region Overrides
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	public override void OnIconTapped( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		if (_selection.isMultiSelect)
			_MultiSelected(data, prefab);
		else
			_SingleSelected(data, prefab);
	}

	public override List<DataCardIcon> CreateDataCardList()
	{
		return _CreateDataCardList();
	}
		#endregion

	
	/// <summary>
	/// A picked card shows its mark and its place among the picks (1 the first); 0: not picked.
	/// </summary>
	protected static void _MarkPick(GridViewDataCardIcon prefab, int place)
	{
		// For example, place 2 marks the card and shows "2", while place 0 (an IndexOf of -1 plus
		// one) clears both.
		prefab.IsSelected = place > 0;
		prefab.addOn.topText_TC.text = place > 0 ? place.ToString() : "";
	}

	/// <summary>
	/// The player's cards that can be given up: in no team and not the helper.
	/// </summary>
	public static List<Card> FreeCards()
	{
		User user = ServerCom.user;
		// A new list on each call, so callers can filter it without touching the inventory's
		// dictionary.
		return new List<Card>(user.inventory.cards.Values).FindAll(card => card.baseGroupType == BaseGroupType.Inventory && card.cardId != user.helperCardId);
	}
	
	public void PopUpOverlay(Card card, DataCardIcon data, GridViewDataCardIcon prefab)
	{
		
	}
	
} // End Class
