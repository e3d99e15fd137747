using System.Collections.Generic;
using UnityEngine;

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

	protected override bool _ShowFilter()
	{
		return true;
	}

	/// <summary>
	/// The sort control: the sort shown on it, a tap the next sort.
	/// </summary>
	SortingOptionButton _sortingOption;
	
	
	// Declare properties
	private SortType _sortType 		{set{ _gridViewData.sortType = value; }} // Assign to Grid Data
	/// <summary>
	/// Write-only; the value is kept only in _gridViewData, so reading it back must go through the
	/// grid data.
	/// </summary>
	private SortType _prevSortType 	{set{ _gridViewData.prevSortType = value; }} // Assign to Grid Data
	
	
	/// <summary>
	/// The box with its back, sell (left) and filter (right) buttons, and its sort control.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		_availableSortType = new List<SortType> { SortType.LEVEL, SortType.HP, SortType.ATTACK, SortType.RECOVER, SortType.ATTRIBUTE, SortType.RACE, SortType.RARITY, SortType.NEW_GET };
		haveBackButton = haveLeftButton = haveRightButton = true;
		_leftBtnName = "Sell";
		_rightBtnName = "Filter";
		if (_sortingOption == null)
		{
			_sortingOption = NGUITools.AddChild(gameObject, Resources.Load<GameObject>("SortingOptionButton")).GetComponent<SortingOptionButton>();
			_sortingOption.name = "sortingOption";
			_sortingOption.button.name = "sort_Btn";
			_sortingOption.button.onClick = btn => _ChangeSorting(_availableSortType[(_availableSortType.IndexOf(_gridViewData.sortType) + 1) % _availableSortType.Count]);
		}
		_sortingOption.button_TC.text = _gridViewData.sortType.ToString();
	}
	
	public override void LeftPressed()
	{
		ViewController.SwitchView(ViewIndex.INVENTORY_SELL);
	}
	
	public override void RightPressed()
	{
		InventoryFilter.Show(_RefreshList, null);
	}

	/// <summary>
	/// The player's cards that pass the filter.
	/// </summary>
	public override List<DataCardIcon> CreateDataCardList()
	{
		return _DataCardList(new List<Card>(ServerCom.user.inventory.cards.Values).FindAll(InventoryFilter.Match));
	}
	
	
	
	#region Overrides
	
	public override void OnItemInit( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		_ShowSortFigure(prefab);
	}
	
	public override void OnIconTapped( DataCardIcon data, GridViewDataCardIcon prefab )
	{
		PopUpOverlay(data.card, prefab);
	}
	
	/// <summary>
	/// A full box offers to extend it or to make room.
	/// </summary>
	private void _ExtendBox()
	{
		new InventoryRequire(BackPressed);
	}


	public override void BackPressed()
	{
		base.BackPressed();
	}
		#endregion
	
	
	#region Custom
	
	/// <summary>
	/// The card's options over the box: upgrade it, evolve it, sell it.
	/// </summary>
	public void PopUpOverlay(Card card, GridViewDataCardIcon prefab)
	{
		CardOptions_View.Load();
		CardOptions_View.Prompt(ServerCom.user, card, new List<CardOptions_View.Option> {
			new CardOptions_View.Option("Upgrade", () => ViewController.SwitchView(ViewIndex.INVENTORY_UPGRADE, new View.ViewData(card))),
			new CardOptions_View.Option("Evolve", () => ViewController.SwitchView(ViewIndex.INVENTORY_EVOLVE, new Inventory_Evolve_ViewData { card = card })),
			new CardOptions_View.Option("Sell", () => _SellCard(new List<Card> { card }))
		}, "Close");
	}
	
	
	/// <summary>
	/// To the sale with the cards picked.
	/// </summary>
	private void _SellCard(List<Card> cards)
	{
		ViewController.SwitchView(ViewIndex.INVENTORY_SELL, new View.ViewData(cards));
	}
	
	
	private void _ChangeSorting(SortType sortType)
	{
		_sortType = sortType;
		_sortingOption.button_TC.text = sortType.ToString();
		_RefreshList();
	}


	
	#endregion


	#region IView Overrides
	public override void WillEnter()
	{
		base.WillEnter();
	}


	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
		_ExtendBox();
	}
	
	public override void OnExitDidFinish()
	{
		base.OnExitDidFinish();
	}


	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
	
	
	public override void WillExit()
	{
		base.WillExit();
		InventoryFilter.Dismiss();
	}
	#endregion
} // End Class
