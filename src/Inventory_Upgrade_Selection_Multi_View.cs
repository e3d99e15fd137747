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
		
	}
	
	public static void ResetStoredPosition()
	{
		
	}
	
	
	// Declare properties
	private SortType _sortType 		{set{ _gridViewData.sortType = value; }} // Assign to Grid Data
	
	protected override void _SetAvailableSortType( SortType sortType )
	{
		
	}
	
	public override void Setup(View.ViewData data = null)
	{
		
	}
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}

	/// <summary>
	/// Updates the item state.
	/// </summary>
	private void _InitItemState( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	public override void OnEnterDidFinish()
	{
		
	}
	
	public override void SetupTutorial()
	{
		
	}
	
	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	
	private void _updateInformation()
	{
		
	}
	
	
	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}
	
	
	public override void BackPressed()
	{
		
	}
	
	
	public override void RightPressed()
	{
		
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
		
	}
} // End Class
