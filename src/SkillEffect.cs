using UnityEngine;

public class SkillEffect : JO
{
	bool _isInstantiateAtFront;
	/// <summary>
	/// Skill id 4 for magnaSkill.
	/// </summary>
	public const int magnaSkill = 4;
	public Transform Ground;
	public GameObject[] bigEffect;
	/// <summary>
	/// Placement types for big effects; indexed through type[].
	/// </summary>
	public const int ROW = 0,RANDOM = 1,WALL = 2;
	/// <summary>
	/// Vertical anchor values stored in instancePos.
	/// </summary>
	public const int FOOT = 0,MIDDLE = 1;
	
	public static int cameraDirection;


	/// <summary>
	/// type, instancePos, numInstance and yOffset are parallel arrays indexed by effect id.
	/// </summary>
	int[] type;
	int[] instancePos;
	int[] numInstance;
	float[] yOffset;


	public static SkillEffect instance = null;
	void Awake ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	/// <summary>
	/// Static screen positions shared by every effect, filled by _SetPos.
	/// </summary>
	public static float screenMiddleY;
	public static float middleZ;
	public static float enemyAreaMiddleY;
	public static float enemyFootY;
	

	static void _SetPos ()
	{
	}
	
	public void largeEffect (int effectID, int element)
	{
	}
	
	/// <summary>
	/// num counts up to maxNum for the wall placement.
	/// </summary>
	void wallEffect (int effectID, int num, int maxNum, int element)
	{

    }
}
