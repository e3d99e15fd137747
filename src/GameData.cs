using System;
using System.Collections.Generic;

/// <summary>
/// The game's data: the world the player plays (its zones in the catalogue, their stages and
/// floors), the item masters and the master figures, and the players' social friends.
/// </summary>
public class GameData
{
	public class Master
	{
		/// The ranking score from which a stage's ranking shows the diamond icon.
		public int rankDiamond;
	}

	public Master master = new Master();

	/// <summary>
	/// The players' friends on the social platforms, by their social id, with their unread
	/// messages.
	/// </summary>
	public static readonly Dictionary<int, SocialFriend> GlobalFriends = new Dictionary<int, SocialFriend>();

	public class SocialFriend
	{
		public int new_message_badge_count;
	}

	/// <summary>
	/// Takes the world the server answered: each zone into the catalogue at its Zone.Type, each
	/// stage into its zone, each floor into its stage, and the monster table's rows.
	/// </summary>
	public void SetWorld(GameJSON.World world)
	{
		List<Zone> zones = new List<Zone>(new Zone[Enum.GetValues(typeof(Zone.Type)).Length]);
		foreach (string[] row in world.zones)
		{
			Zone zone = new Zone(int.Parse(row[0]));
			zone.name = row[1];
			zones[zone.zoneId] = zone;
		}
		CataloguePtr.instance.zones = zones;
		foreach (string[] row in world.stages)
		{
			Stage stage = new Stage(row);
			zones[stage.zoneId].stages.Add(stage.stageId, stage);
		}
		foreach (GameJSON.Floor data in world.floors)
			GetStage(data.stageId).floors.Add(data.floorId, new Floor(data));
		// The story monsters told at sign-in (SPConfigManager) stay; the world's table adds those of
		// the stories they lack.
		foreach (int[] row in world.monsterTable)
			if (Story.GetStoryMonster(row[1], row[2]) == null)
				MonsterTable.monsters.Add(new MonsterTable.Monster { monsterId = row[0], storyId = row[1], stage = row[2] });
	}

	/// <summary>
	/// The stage of that id, or null when no zone has it.
	/// </summary>
	public Stage GetStage(int stageId)
	{
		foreach (Zone zone in CataloguePtr.instance.zones)
		{
			Stage stage;
			if (zone != null && zone.stages.TryGetValue(stageId, out stage))
				return stage;
		}
		return null;
	}

	/// <summary>
	/// The master of the item: an item's id is its ItemDataMaster.Type.
	/// </summary>
	public ItemDataMaster GetItemMaster(int itemId)
	{
		return ItemDataMaster.Set((ItemDataMaster.Type)itemId);
	}
}
