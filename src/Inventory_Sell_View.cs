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
		
	}
	
	public static void ResetStoredPosition()
	{
		
	}
	
	
	// Declare properties
	private SortType _sortType { set{ _gridViewData.sortType = value; } } // Assign to Grid Data
	
	protected override void _SetAvailableSortType( SortType sortType )
	{
		
	}
	
	public override void Setup(View.ViewData data = null)
	{
		
	}
	
	#region Custom Implimentation
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	/// <summary>
	/// Updates the item state.
	/// </summary>
	private void _InitItemState( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	
	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	
	private void _UpdateInformation()
	{
		
	}
	
	
	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	#endregion
	
	public override void BackPressed()
	{
		
	}
	
	public override void RightPressed()
	{
		
	}
	
	
	public void SetUpSubTitle()
	{
		
	}
	
	public void _UpdateSubTitle()
	{
		
	}
	

} // End Class
