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
	
	public static void Clear(bool onExit = false) {	
	}
	
	public static void Show(System.Action onUpdate, System.Action onComplete) {
	}
	
	public static void Dismiss() {
	}
	
	void _Init() {
	}
	
	void _ItemTap(InventoryFilterButton inventoryFilterButton){
		
	}
	
	void _UpdateResult(bool isViewOnly = false) {
	}
	
	void _Clear(bool onExit = false) {
	}
	
	void _Show(System.Action onUpdate, System.Action onComplete) {
	}
	
	void _Dismiss() {
	}
	
	void _UpdateInventory() {
		
	}
	
}
