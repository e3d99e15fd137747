using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stages of a zone, a row each; a tap on an open stage lists its floors.
/// </summary>
public class WorldMap_Stage_View : ListView
{
	/// <summary>
	/// Lists the stages of the zone given (object0); with none given (back from the floors), the
	/// zone listed before.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		if (data == null)
			return;
		Zone zone = (Zone)data.object0;
		haveBackButton = true;
		storedItemList = new List<object>(zone.stages.Values);
		listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionStage;
		// A row's stones are sprites made from its stone template.
		listItem_Prefab.GetComponent<ScrollMenuOptionStage>().stoneLessSpritePrefab.GetOrAddComponent<tk2dSprite>();
		InitList(0, zone.name);
	}

	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		Stage stage = (Stage)data;
		if (stage.canAccess)
			ViewController.SwitchView(ViewIndex.WORLDMAP_FLOOR, new View.ViewData(stage));
	}
}
