using System.Collections.Generic;

/// <summary>
/// Inventory grid whose sort settings are written through to the shared grid data rather than kept
/// on this view.
/// </summary>
public class Inventory_Inventory_View : Inventory_BaseGrid_View
{
	private List<SortType> _availableSortType;
	
	
	public Inventory_Inventory_View() {}
	
	/// <summary>
	/// Static, so the value outlives this view instance and is shared by every instance of this
	/// class.
	/// </summary>
	private static float _storedPosition = 0; // stored viewPosition for when returning to view.
	
	public override void SetStoredPosition(float i)
	{
		
	}
	
	public static void ResetStoredPosition()
	{
		
	}
	
	
	// Declare properties
	private SortType _sortType 		{set{ _gridViewData.sortType = value; }} // Assign to Grid Data
	/// <summary>
	/// Write-only; the value is kept only in _gridViewData, so reading it back must go through the
	/// grid data.
	/// </summary>
	private SortType _prevSortType 	{set{ _gridViewData.prevSortType = value; }} // Assign to Grid Data
	
	
	public override void Setup(View.ViewData data = null)
	{
		
	}
	
	public override void LeftPressed()
	{
	
	}
	
	public override void RightPressed()
	{
	
	}
	
	
	
	#region Overrides
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	public override void OnIconTapped( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	private void _ExtendBox()
	{
		
	}


	public override void BackPressed()
	{

	}
		#endregion
	
	
	#region Custom
	
	public void PopUpOverlay(Card card, GridViewDataCardIcon prefab)
	{
		
	}
	
	
	private void _SellCard(List<Card> cards)
	{
		
	}
	
	
	private void _ChangeSorting(SortType sortType)
	{
		
	}


	
	#endregion


	#region IView Overrides
	public override void WillEnter()
	{
		
	}


	public override void OnEnterDidFinish()
	{
		
	}
	
	public override void OnExitDidFinish()
	{
		
	}


	public override void SetupTutorial()
	{
		
	}
	
	
	public override void WillExit()
	{
		
	}
	#endregion
} // End Class
