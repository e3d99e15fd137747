using System.Collections.Generic;

/// <summary>
/// The floors of a stage, a row each; a tap on an open floor goes to the helper pick, then enters
/// the floor.
/// </summary>
public class WorldMap_Floor_View : ListView
{
	/// <summary>
	/// Lists the floors of the stage given (object0); with none given (back from the helper pick),
	/// the stage listed before.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		if (data == null)
			return;
		Stage stage = (Stage)data.object0;
		haveBackButton = true;
		storedItemList = new List<object>(stage.floors.Values);
		listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionFloor;
		InitList(0, stage.name);
	}

	/// <summary>
	/// An open floor goes to the helper pick, which enters it with the helper picked; a floor with
	/// no entries left says so.
	/// </summary>
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		Floor floor = (Floor)data;
		if (!floor.canAccess)
		{
			PresetDialog.Create.FloorEnterRemainCountNotEnough();
			return;
		}
		ControlCardSelectHelper.dictHelperSelectState[Card.Monster.Steps.STEP2_SELECT_HELPER] = () => _Enter(floor, Managers.LobbyScene.selectedCard);
		ViewController.SwitchView(ViewIndex.INVENTORY_HELPERSELECTION);
	}

	/// <summary>
	/// Enters the floor with the helper: the server takes its stamina and answers it as the current
	/// dungeon, and the play scene loads. Too little stamina says so, and offers the shop to
	/// restore it.
	/// </summary>
	void _Enter(Floor floor, Card helper)
	{
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields["floorId"] = floor.floorId.ToString();
		ServerCom.Call("enterFloor", fields, json => {
			GameDynamicData.data.userInfo.currDungeon = (int)json["currDungeon"];
			GameDynamicData.data.userInfo.helperCard = helper;
			Core.GamePlayEnter();
		}, message => PresetDialog.Create.User_Not_Enough_Stamina(viewIdentifier, () => ViewController.SwitchView(ViewIndex.SHOP_MENU), null));
	}
}
