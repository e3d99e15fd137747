using UnityEngine;

/// <summary>
/// The stages of a zone, a row each; a tap on an open stage lists its floors.
/// </summary>
public class WorldMap_Stage_View : ListView
{
	ListViewAdapter _adapter;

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
		_adapter = new ListViewAdapter();
		foreach (Stage stage in zone.stages.Values)
			_adapter.Add(stage);
		_CreateList();
	}

	public override void OnEnterDidFinish()
	{
		GameObject row = Core.instance.importGlobalPrefab.ScrollMenuOptionStage;
		// A row's stones are sprites made from its stone template.
		row.GetComponent<ScrollMenuOptionStage>().stoneLessSpritePrefab.GetOrAddComponent<tk2dSprite>();
		listPrefab.gameObject.SetActive(true);
		listPrefab.Setup(_adapter, row, 0);
	}

	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		Stage stage = (Stage)data;
		if (stage.canAccess)
			ViewController.SwitchView(ViewIndex.WORLDMAP_FLOOR, new View.ViewData(stage));
	}
}
