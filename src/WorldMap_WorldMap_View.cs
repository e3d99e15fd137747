using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The main city, the first menu after the landing: the world map under the signed-in player's
/// name, level and stamina, with a button for each zone of the world; the special zone's stands
/// on the special island.
/// </summary>
public partial class WorldMap_WorldMap_View : View
{
	public TextContent userInfo_TC;

	public GameObject WorldMapZoneButton;

	public WorldMap_WorldMap_SpecialIsland specialIsland;

	List<WorldMapZoneButton> _zoneButtons = new List<WorldMapZoneButton>();

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		ServerCom.Call("world", new Dictionary<string, string>(), _SetupZones, null);
	}

	/// <summary>
	/// Takes the world the server answered, with a button for each zone, named after its Zone.Type.
	/// </summary>
	void _SetupZones(JsonData json)
	{
		User user = ServerCom.user;
		userInfo_TC.text = user.name + "  Lv." + user.level + "  " + user.currentStamina + "/" + user.maxStamina;
		Singleton.dataStore.m_data.SetWorld(JsonMapper.ToObject<GameJSON.World>(json["world"].ToJson()));
		foreach (WorldMapZoneButton zoneButton in _zoneButtons)
			Destroy(zoneButton.gameObject);
		_zoneButtons.Clear();
		foreach (Zone zone in CataloguePtr.instance.zones)
		{
			if (zone == null)
				continue;
			WorldMapZoneButton zoneButton = Instantiate(WorldMapZoneButton).GetComponent<WorldMapZoneButton>();
			zoneButton.identifier = (Zone.Type)zone.zoneId;
			zoneButton.name = zoneButton.identifier.ToString();
			zoneButton.transform.parent = zoneButton.identifier == Zone.Type.SPECIAL ? specialIsland.transform : transform;
			zoneButton.zone = zone;
			zoneButton.onClick = _OnZoneTapped;
			_zoneButtons.Add(zoneButton);
		}
	}

	/// <summary>
	/// An open zone lists its stages; a locked one says so.
	/// </summary>
	void _OnZoneTapped(Button button)
	{
		Zone zone = CataloguePtr.instance.zones[(int)((WorldMapZoneButton)button).identifier];
		if (zone.isLocked)
			PresetDialog.Create.ShowCustomStageMessage(Language.Get("ZONE_LOCKED", zone.name), null);
		else
			ViewController.SwitchView(ViewIndex.WORLDMAP_STAGE, new View.ViewData(zone));
	}
}
