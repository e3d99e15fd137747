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

	protected override void _MultiSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}

	protected override void _SingleSelected(DataCardIcon data, GridViewDataCardIcon prefab )
	{
		
	}

	public override void BackPressed()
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

} // End Class
