/*
 * Builds a dungeon terrain from a prefab whose template gets four way points and their tags, then
 * checks the pieces spawned under dungeonT and how the dungeon advances. The way points and tags
 * are set on the loaded prefab's component before Instantiate, so the clone carries them. Create
 * must run before the children are counted, and MoveToNextPoint is checked only after that.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DungeonTests {
	[Fact]
	public void TheDungeonBuildsItsRoomsDoorAndRoadAndMovesToTheNextPoint() {
		EngineHost.Reset();
		var prefab = Resources.Load<GameObject>("DungeonTerrain");
		var template = prefab.GetComponent<DungeonTerrain>();
		template.wayPoints = new[] { new Int3(0, 0, 0), new Int3(0, 0, 2), new Int3(3, 0, 2), new Int3(3, 1, 4) };
		template.PointTag = new[] { "Room", "Door", "", "22Room" };
		var terrain = ((GameObject)Object.Instantiate(prefab)).GetComponent<DungeonTerrain>();
		terrain.Create();

		var pieces = Enumerable.Range(0, terrain.dungeonT.childCount).Select(i => terrain.dungeonT.GetChild(i)).ToList();
		int Count(string name) => pieces.Count(t => t.name.StartsWith(name));
		// The room's four walls, and two at each turn of the road.
		Assert.Equal(8, Count("wall"));
		Assert.Equal(3, Count("corner"));
		// One step north, two east, then the stairs up.
		Assert.Equal(4, Count("corridor"));
		Assert.Equal(1, Count("smallHall"));
		// A prefix match on "door" would also catch the doorFrame pieces, so those are excluded.
		Transform door = pieces.First(t => t.name.StartsWith("door") && !t.name.StartsWith("doorFrame"));
		Assert.Equal(DungeonTerrain.halfFloorWidth, door.localPosition.x, 4);
		Assert.Equal(90f, door.localEulerAngles.y, 3);
		Transform stairs = pieces.Where(t => t.name.StartsWith("corridor")).Last();
		Assert.Equal(DungeonTerrain.wallHeight / 2, stairs.localPosition.y, 4);

		terrain.MoveToNextPoint();
		Assert.Equal(3, terrain.LenghtArray);
		Assert.Equal("Door", terrain.PointTag[0]);
		// The first step of the road runs from z 0 to z 2, so moving on shifts the dungeon root
		// back two floor widths along z.
		Assert.Equal(-2 * DungeonTerrain.floorWidth, terrain.dungeonT.localPosition.z, 4);
	}
}
