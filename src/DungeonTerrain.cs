using UnityEngine;
public class DungeonTerrain : MyTerrain
{
	/// <summary>
	/// floorWidth is twice halfFloorWidth: 2 × 2.5925922 = 5.1851844, close to the stored value.
	/// </summary>
	public const float floorWidth = 5.1851845f;
	public const float halfFloorWidth = 2.5925922f;
	public const float wallWidth = 0.9228946f;
	public const float wallHeight = 4.138363f;
	public GameObject corridor;
	public GameObject largeHall;
	public GameObject smallHall;
	public GameObject column;
	public GameObject wall;
	public GameObject floor;	
	public GameObject door;
	public GameObject doorFrame;
	public GameObject corner;
	
	
	public Texture floorTex;
	public Texture wallTex;
	public Texture ceilingTex;
	
	public GamePlay gamePLay;
	
	public Transform dungeonT = null;


	/// <summary>
	/// The points still ahead: the first LenghtArray of wayPoints, the party at the first. A point's
	/// tag (PointTag, matched by index) names what stands there: "Room", "33Room", "22Room", or
	/// "Door" (to the next point); the road joins them all.
	/// </summary>
	public int LenghtArray;
	public Int3[] wayPoints;
	public string[] PointTag;


    private void Awake()
    {
		LenghtArray = wayPoints.Length;
    }

	/// <summary>
	/// Builds what stands at each point and the road through them, under dungeonT; a grid step is a
	/// floor wide and a wall high.
	/// </summary>
	public override void Create()
	{
		for (int i = 0; i < LenghtArray; i++)
		{
			switch (PointTag[i])
			{
			case "Room":
				CreateRoom(wayPoints[i]);
				break;
			case "33Room":
				Create33Room(wayPoints[i]);
				break;
			case "22Room":
				Create22Room(wayPoints[i]);
				break;
			case "Door":
				CreateDoor(wayPoints[i], wayPoints[i + 1]);
				break;
			}
		}
		CreateRoad(wayPoints);
	}
	
	/// <summary>
	/// The party reaches the next point: the points move one place on and the dungeon moves so that
	/// the point is where the party stands.
	/// </summary>
	public override void MoveToNextPoint()
	{
		System.Array.Copy(wayPoints, 1, wayPoints, 0, wayPoints.Length - 1);
		System.Array.Copy(PointTag, 1, PointTag, 0, PointTag.Length - 1);
		LenghtArray--;
		dungeonT.localPosition = -Position(wayPoints[0]);
	}

	Vector3 Position(Int3 pos)
	{
		return new Vector3(pos.x * floorWidth, pos.y * wallHeight, pos.z * floorWidth);
	}

	Transform Place(GameObject prefab, Vector3 position, float yAngle)
	{
		Transform t = ((GameObject)Instantiate(prefab)).transform;
		t.parent = dungeonT;
		t.localPosition = position;
		t.localRotation = Quaternion.Euler(0, yAngle, 0);
		return t;
	}

	/// <summary>
	/// A floor walled all round.
	/// </summary>
    public void CreateRoom(Int3 pos)
	{
		CreateCorner(pos, true, true, true, true);
	}

	/// <summary>
	/// From each point to the next: a corridor on one level, stairs between two; where the road
	/// turns, a corner walled on its other sides.
	/// </summary>
	public void CreateRoad(Int3[] pos)
	{
		for (int i = 0; i + 1 < LenghtArray; i++)
		{
			if (pos[i].y != pos[i + 1].y)
				CreateStairs(pos[i], pos[i + 1]);
			else
				CreateCorridor(pos[i], pos[i + 1]);
			if (i > 0 && (pos[i - 1].x != pos[i + 1].x && pos[i - 1].z != pos[i + 1].z))
				CreateCorner(pos[i], pos[i - 1], pos[i + 1]);
		}
	}

	/// <summary>
	/// A corridor sloping from one level to the other.
	/// </summary>
	public void CreateStairs(Int3 fromPos, Int3 toPos)
	{
		Vector3 from = Position(fromPos);
		Vector3 to = Position(toPos);
		Vector3 flat = new Vector3(to.x - from.x, 0, to.z - from.z);
		Transform t = Place(corridor, (from + to) / 2, Mathf.Atan2(flat.x, flat.z) * Mathf.Rad2Deg);
		t.localRotation = t.localRotation * Quaternion.Euler(-Mathf.Atan2(to.y - from.y, flat.magnitude) * Mathf.Rad2Deg, 0, 0);
	}

	/// <summary>
	/// Places a column relative to t's lower left corner, offset by the given z and y distances.
	/// </summary>
	public void AddColumnFromLowerLeftPivot(Transform t, float zDistance, float yDistance)
	{
		Transform c = Place(column, Vector3.zero, 0);
		c.position = t.TransformPoint(new Vector3(-halfFloorWidth, yDistance, zDistance - halfFloorWidth));
	}
	
	/// <summary>
	/// A corridor piece on each step between the two points (along x or z), turned along the way.
	/// </summary>
	public void CreateCorridor(Int3 fromPos, Int3 toPos)
	{
		int dx = System.Math.Sign(toPos.x - fromPos.x);
		int dz = System.Math.Sign(toPos.z - fromPos.z);
		int steps = Mathf.Max(Mathf.Abs(toPos.x - fromPos.x), Mathf.Abs(toPos.z - fromPos.z));
		for (int i = 1; i < steps; i++)
			Place(corridor, Position(new Int3(fromPos.x + dx * i, fromPos.y, fromPos.z + dz * i)), dx != 0 ? 90 : 0);
	}
	
	/// <summary>
	/// A corner floor with a wall on each side flagged; with no flag, a corner with no sides.
	/// </summary>
	public void CreateCorner(Int3 pos, bool haveFront = false, bool haveBack = false, bool haveLeft = false, bool haveRight = false)
	{
		Place(corner, Position(pos), 0);
		if (haveFront)
			CreateFrontWall(pos);
		if (haveBack)
			CreateBackWall(pos);
		if (haveLeft)
			CreateLeftWall(pos);
		if (haveRight)
			CreateRightWall(pos);
	}

	public void CreateFrontWall(Int3 pos)
	{
		Place(wall, Position(pos) + new Vector3(0, 0, halfFloorWidth), 0);
	}

	public void CreateBackWall(Int3 pos)
	{
		Place(wall, Position(pos) + new Vector3(0, 0, -halfFloorWidth), 180);
	}

	public void CreateLeftWall(Int3 pos)
	{
		Place(wall, Position(pos) + new Vector3(-halfFloorWidth, 0, 0), 270);
	}
	public void CreateRightWall(Int3 pos)
	{
		Place(wall, Position(pos) + new Vector3(halfFloorWidth, 0, 0), 90);
	}

	/// <summary>
	/// Overload that works out the sides from the two neighbouring positions: walls on the sides
	/// that lead to neither.
	/// </summary>
	public void CreateCorner(Int3 pos, Int3 toPos1, Int3 toPos2)
	{
		CreateCorner(pos,
			toPos1.z <= pos.z && toPos2.z <= pos.z, toPos1.z >= pos.z && toPos2.z >= pos.z,
			toPos1.x >= pos.x && toPos2.x >= pos.x, toPos1.x <= pos.x && toPos2.x <= pos.x);
	}
	
	/// <summary>
	/// A door in its frame on the side of fromPos that faces toPos.
	/// </summary>
	public void CreateDoor(Int3 fromPos, Int3 toPos)
	{
		Vector3 direction = (Position(toPos) - Position(fromPos)).normalized;
		float yAngle = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
		Vector3 position = Position(fromPos) + direction * halfFloorWidth;
		Place(doorFrame, position, yAngle);
		Place(door, position, yAngle);
	}

	/// <summary>
	/// The large hall, three floors square, centred on pos.
	/// </summary>
	public void Create33Room(Int3 pos)
	{
		Place(largeHall, Position(pos), 0);
	}

	/// <summary>
	/// The small hall, two floors square, with pos its lower left floor.
	/// </summary>
	public void Create22Room(Int3 pos)
	{
		Place(smallHall, Position(pos) + new Vector3(halfFloorWidth, 0, halfFloorWidth), 0);
	}
}
