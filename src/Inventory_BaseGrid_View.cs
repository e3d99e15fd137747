using P31RestKit;
using System.Collections.Generic;
using SmartLocalization;

/// <summary>
/// Base for the card grids: fixed item spacing, and a scroll position saved on exit.
/// </summary>
public abstract class Inventory_BaseGrid_View : GridView
{
	#region ABSTRACT FUNCTIONS
	public abstract void OnItemInit(DataCardIcon data, GridViewDataCardIcon prefab);
	public abstract void OnIconTapped(DataCardIcon data, GridViewDataCardIcon prefab);
	public abstract List<DataCardIcon> CreateDataCardList();
	public abstract float GetStoredPosition();
	#endregion ABSTRACT FUNCTIONS


	#region MEMBER VARIABLE
	protected ListViewAdapter adapter;
	protected MenuTitleBarSize _titleSize;
	#endregion


	public override void WillEnter()
	{
		base.WillEnter();
		
		// Vertical step of 92 units per row, with a top margin of 8.
		this.adapter.AddSettingsForPrefab(new MarginPosition(0, 8, 0, 0), 1, new UnityEngine.Vector3(0, -92, 0));
	}

	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();

		_RenewAdapter();
	}

	public override void OnItemTapped(object data, GridOption gridOption)
	{
		base.OnItemTapped(data, gridOption);
		// Grid items must be DataCardIcon and GridViewDataCardIcon; any other type throws an
		// InvalidCastException here.
		DataCardIcon dataCardIcon = (DataCardIcon) data;
		GridViewDataCardIcon prefab = (GridViewDataCardIcon) gridOption.itemPrefab;

		OnIconTapped(dataCardIcon, prefab);
	}

	protected override void _RefreshList()
	{
		_RenewAdapter();
	}

	private void _RenewAdapter()
	{
		base._RenewAdapter(_titleSize);
	}

	protected UnityEngine.Rect _scrollAreaRect;

	public override void OnExitDidFinish()
	{
		base.OnExitDidFinish();

		// Saves the scroll area's y as the position so the grid can return to it.
		SetStoredPosition(_scrollAreaRect.y);
	}

	public abstract void SetStoredPosition(float position);

}
