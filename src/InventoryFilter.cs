using UnityEngine;
using System;
using System.Collections.Generic;

public class InventoryFilter : iMonoBehaviour {
	
	/// <summary>
	/// Each value is its own bit, so values combine with |, e.g. Water | Fire = 3. None (0) sets no
	/// bit.
	/// </summary>
	public enum FilterType{
		None            = 0,
		Water           = 1 << 0,
		Fire            = 1 << 1,
		Earth           = 1 << 2,
		Holy            = 1 << 3,
		Dark            = 1 << 4,
		God			    = 1 << 5,
		Devil			= 1 << 6,
		Human			= 1 << 7,
		Beast           = 1 << 8,
		Dragon          = 1 << 9,
		Fariy			= 1 << 10,
		Evolve 			= 1 << 11,       
		Upgrade 		= 1 << 12,       
		Bonus 			= 1 << 13,
	}	
	/// <summary>
	/// Static, so the chosen element and race filters outlive any single InventoryFilter instance.
	/// </summary>
	private static FilterType elementFilters;
	private static FilterType raceFilters;
	
	public ContainerObject resultPanel;
	public ContainerObject settingPanel;
	
	public tk2dSlicedSprite resultPanel_9Sprite;
	public GameObject resultContainer;
	public GameObject resultSample;
	
	public Button confirm_Button;
	public Button reset_Button;
	
	public InventoryFilterButton[] inventoryFilterButtons;
	
	private List<InventoryFilterButton> selectedButtons = new List<InventoryFilterButton>();
	
	public InventoryFilterButton currentClearButton;
	
	private FilterType currentFilterType;
	
	public readonly static int INVENTORT_FILTER_MAX = 0;
	
	private Action _onUpdate;
	
	private Action _onComplete;

	static InventoryFilter _instance;

	/// <summary>
	/// The race filter of each Monster.RacialType, in its order.
	/// </summary>
	static readonly FilterType[] _raceFilters = {
		FilterType.None, FilterType.Human, FilterType.Beast, FilterType.Fariy, FilterType.Dragon, FilterType.God,
		FilterType.Evolve, FilterType.Upgrade, FilterType.Devil, FilterType.Bonus
	};

	const FilterType ELEMENTS = FilterType.Water | FilterType.Fire | FilterType.Earth | FilterType.Holy | FilterType.Dark;

	/// <summary>
	/// Whether the card shows: of a chosen element and of a chosen race (any, when none of the
	/// kind is chosen).
	/// </summary>
	public static bool Match(Card card) {
		FilterType element = (FilterType)(1 << (card.attribute - 1));
		return (elementFilters == FilterType.None || (elementFilters & element) != 0)
			&& (raceFilters == FilterType.None || (raceFilters & _raceFilters[(int)card.type]) != 0);
	}

	public static void Clear(bool onExit = false) {	
		elementFilters = raceFilters = FilterType.None;
		if (_instance != null)
			_instance._Clear(onExit);
	}
	
	/// <summary>
	/// The filter over the screen, with the filters chosen now; onUpdate runs when a new choice
	/// is confirmed, onComplete when the filter goes.
	/// </summary>
	public static void Show(System.Action onUpdate, System.Action onComplete) {
		if (_instance == null) {
			_instance = NGUITools.AddChild(ViewController.instance.overlayLayer_T.gameObject, Resources.Load<GameObject>("InventoryFilter")).GetComponent<InventoryFilter>();
			_instance.name = "InventoryFilter";
			_instance._Init();
		}
		_instance._Show(onUpdate, onComplete);
	}
	
	public static void Dismiss() {
		if (_instance != null)
			_instance._Dismiss();
	}
	
	/// <summary>
	/// One button a filter, named after it; confirm applies the choice, reset clears it.
	/// </summary>
	void _Init() {
		List<InventoryFilterButton> buttons = new List<InventoryFilterButton>();
		foreach (FilterType type in Enum.GetValues(typeof(FilterType))) {
			if (type == FilterType.None)
				continue;
			InventoryFilterButton button = NGUITools.AddChild(settingPanel.gameObject, Resources.Load<GameObject>("InventoryFilterButton")).GetComponent<InventoryFilterButton>();
			button.name = type.ToString();
			button.type = type;
			button.onClick = b => _ItemTap((InventoryFilterButton)b);
			buttons.Add(button);
		}
		inventoryFilterButtons = buttons.ToArray();
		confirm_Button.onClick = b => {
			_UpdateInventory();
			_Dismiss();
		};
		reset_Button.onClick = b => _Clear();
	}
	
	void _ItemTap(InventoryFilterButton inventoryFilterButton){
		currentFilterType ^= inventoryFilterButton.type;
		bool selected = (currentFilterType & inventoryFilterButton.type) != 0;
		inventoryFilterButton.selected = selected;
		if (selected)
			selectedButtons.Add(inventoryFilterButton);
		else
			selectedButtons.Remove(inventoryFilterButton);
		_UpdateResult(true);
	}
	
	/// <summary>
	/// The result panel shows while filters are chosen.
	/// </summary>
	void _UpdateResult(bool isViewOnly = false) {
		resultPanel.gameObject.SetActive(selectedButtons.Count > 0);
	}
	
	void _Clear(bool onExit = false) {
		currentFilterType = FilterType.None;
		selectedButtons.Clear();
		foreach (InventoryFilterButton button in inventoryFilterButtons)
			button.selected = false;
		_UpdateResult(onExit);
	}
	
	void _Show(System.Action onUpdate, System.Action onComplete) {
		_onUpdate = onUpdate;
		_onComplete = onComplete;
		_Clear();
		foreach (InventoryFilterButton button in inventoryFilterButtons)
			if (((elementFilters | raceFilters) & button.type) != 0)
				_ItemTap(button);
		gameObject.SetActive(true);
	}
	
	void _Dismiss() {
		gameObject.SetActive(false);
		if (_onComplete != null)
			_onComplete();
	}
	
	/// <summary>
	/// The choice becomes the filters the box is shown with.
	/// </summary>
	void _UpdateInventory() {
		elementFilters = currentFilterType & ELEMENTS;
		raceFilters = currentFilterType & ~ELEMENTS;
		if (_onUpdate != null)
			_onUpdate();
	}
	
}
