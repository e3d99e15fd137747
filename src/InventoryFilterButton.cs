/*
 * A filter button carrying the FilterType it toggles, whose icon shows white when selected and
 * gray otherwise.
 */
using UnityEngine;

public class InventoryFilterButton : Button {
	
	public InventoryFilter.FilterType type;
	public tk2dSprite icon_Sprite;
	
	private bool _selected;
	
	public bool selected
	{
		set
		{
			_selected = value;
			icon_Sprite.color = value ? Color.white : Color.gray;
		}
	}
	
	public void Disable() {
	}
}
