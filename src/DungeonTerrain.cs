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
	/// The length field sits beside the arrays; nothing shown ties it to their sizes.
	/// </summary>
	public int LenghtArray;
	/// <summary>
	/// wayPoints and PointTag are presumably matched by index.
	/// </summary>
	public Int3[] wayPoints;
	public string[] PointTag;


    private void Awake()
    {

    }

	public override void Create()
	{
	}
	
	public override void MoveToNextPoint()
	{
	}


    public void CreateRoom(Int3 pos)
	{
	}

	public void CreateRoad(Int3[] pos)
	{
	}

	public void CreateStairs(Int3 fromPos, Int3 toPos)
	{
	}

	/// <summary>
	/// Places a column relative to t's lower left corner, offset by the given z and y distances.
	/// </summary>
	public void AddColumnFromLowerLeftPivot(Transform t, float zDistance, float yDistance)
	{
	}
	
	public void CreateCorridor(Int3 fromPos, Int3 toPos)
	{
	}
	
	/// <summary>
	/// Side flags all default to false, giving a corner with no sides.
	/// </summary>
	public void CreateCorner(Int3 pos, bool haveFront = false, bool haveBack = false, bool haveLeft = false, bool haveRight = false)
	{
	}

	public void CreateFrontWall(Int3 pos)
	{
	}

	public void CreateBackWall(Int3 pos)
	{
	}

	public void CreateLeftWall(Int3 pos)
	{
	}
	public void CreateRightWall(Int3 pos)
	{
	}

	/// <summary>
	/// Overload that works out the sides from the two neighbouring positions.
	/// </summary>
	public void CreateCorner(Int3 pos, Int3 toPos1, Int3 toPos2)
	{
	}
	
	public void CreateDoor(Int3 fromPos, Int3 toPos)
	{
	}

	/// <summary>
	/// The numbers in the name are kept as they are.
	/// </summary>
	public void Create33Room(Int3 pos)
	{
	}

	public void Create22Room(Int3 pos)
	{
	}
}
