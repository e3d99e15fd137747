using System.Collections.Generic;
using UnityEngine;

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
	protected GridViewData _gridViewData = new GridViewData();
	#endregion

	/// <summary>
	/// The grid's sort: the type now and the one before it.
	/// </summary>
	public class GridViewData
	{
		public SortType sortType = SortType.LEVEL;
		public SortType prevSortType = SortType.LEVEL;
	}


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

	/// <summary>
	/// A new grid of the view's cards: each cell set up by OnItemInit as it is made.
	/// </summary>
	private void _RenewAdapter()
	{
		base._RenewAdapter(_titleSize);
		adapter = new ListViewAdapter();
		foreach (DataCardIcon data in CreateDataCardList())
		{
			data.SetInitAction(OnItemInit);
			adapter.Add(data);
		}
		GameObject cell = Core.instance.importGlobalPrefab.GridViewDataCardIcon;
		cell.GetOrAddComponent<MeshRenderer>();
		cell.GetOrAddComponent<BoxCollider>();
		gridPrefab.Setup(adapter, cell, ITEMS_PER_ROW, GetStoredPosition());
		gridPrefab.gameObject.SetActive(true);
	}

	/// <summary>
	/// The cards in the order of the grid's sort (ties by id), each with its id and place.
	/// </summary>
	protected List<DataCardIcon> _DataCardList(IEnumerable<Card> cards)
	{
		List<Card> sorted = new List<Card>(cards);
		sorted.Sort((a, b) => {
			int order = _SortKey(b).CompareTo(_SortKey(a));
			return order != 0 ? order : a.cardId.CompareTo(b.cardId);
		});
		List<DataCardIcon> list = new List<DataCardIcon>();
		foreach (Card card in sorted)
			list.Add(new DataCardIcon(card) { itemUid = card.cardId, itemIndex = list.Count });
		return list;
	}

	/// <summary>
	/// What the sort orders by, the highest first: element and race in their own order.
	/// </summary>
	int _SortKey(Card card)
	{
		switch (_gridViewData.sortType)
		{
			case SortType.ATTRIBUTE: return -card.attribute;
			case SortType.RACE: return -(int)card.type;
			case SortType.HP: return card.totalHp;
			case SortType.ATTACK: return card.totalAtk;
			case SortType.RECOVER: return card.totalRcv;
			case SortType.RARITY: return (int)card.rare;
			case SortType.NEW_GET: return card.cardId;
			case SortType.SELL_COIN: return card.sellPrice;
			case SortType.MERGE_EXP: return card.mergeExp;
			default: return card.level;
		}
	}

	/// <summary>
	/// The figure a cell shows under its card: the one the grid is sorted by.
	/// </summary>
	protected void _ShowSortFigure(GridViewDataCardIcon prefab)
	{
		switch (_gridViewData.sortType)
		{
			case SortType.HP: prefab.SetBotText(GridViewDataCardIcon.BotTextType.HP); break;
			case SortType.ATTACK: prefab.SetBotText(GridViewDataCardIcon.BotTextType.ATTACK); break;
			case SortType.RECOVER: prefab.SetBotText(GridViewDataCardIcon.BotTextType.RECOVER); break;
			case SortType.SELL_COIN: prefab.SetBotText(GridViewDataCardIcon.BotTextType.SELL_COIN); break;
			case SortType.MERGE_EXP: prefab.SetBotText(GridViewDataCardIcon.BotTextType.MERGE_EXP); break;
			default: prefab.SetBotText(GridViewDataCardIcon.BotTextType.LEVEL); break;
		}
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
