using System.Collections;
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

	/// <summary>
	/// The passive skills whose text shows (by their index, as SkillEffect_PowerUpIfHadnotAttack).
	/// </summary>
	public const int SkillEffect_PowerUpIfHadnotAttack = 0;
	public bool[] activatedArray = new bool[1];

	/// <summary>
	/// A skill's text fades in (or out and away) over half a second.
	/// </summary>
	public static IEnumerator textFadeIn(Transform text_T, JText jtext)
	{
		return textFade(text_T, jtext, 0, 1);
	}

	public static IEnumerator textFadeOut(Transform text_T, JText jtext)
	{
		return textFade(text_T, jtext, 1, 0);
	}

	static IEnumerator textFade(Transform text_T, JText jtext, float from, float to)
	{
		text_T.gameObject.SetActive(true);
		Material material = jtext.GetComponent<Renderer>().material;
		for (float time = 0; time < 0.5f; time += Time.deltaTime)
		{
			material.color = new Color(material.color.r, material.color.g, material.color.b, Mathf.Lerp(from, to, time / 0.5f));
			yield return null;
		}
		text_T.gameObject.SetActive(to > 0);
	}
	/// <summary>
	/// The battle's skill effects; each big effect shows once, in a row over the enemies' feet, until
	/// a skill sets it otherwise.
	/// </summary>
	void Awake ()
	{
		instance = this;
		SkillInstance.skillEffect = this;
		type = new int[bigEffect.Length];
		instancePos = new int[bigEffect.Length];
		numInstance = new int[bigEffect.Length];
		yOffset = new float[bigEffect.Length];
		for (int i = 0; i < bigEffect.Length; i++)
			numInstance[i] = 1;
	}
	
	// Use this for initialization
	void Start ()
	{
		_SetPos();
	}
	
	/// <summary>
	/// Static screen positions shared by every effect, filled by _SetPos.
	/// </summary>
	public static float screenMiddleY;
	public static float middleZ;
	public static float enemyAreaMiddleY;
	public static float enemyFootY;
	

	/// <summary>
	/// The screen's middle and the enemies' place and feet, from the battle's enemies (at their
	/// distance from the camera).
	/// </summary>
	static void _SetPos ()
	{
		Transform enemies = SkillInstance.lab.battleScene.transform;
		middleZ = enemies.position.z;
		screenMiddleY = Camera.main.transform.position.y;
		enemyAreaMiddleY = enemies.position.y;
		enemyFootY = enemyAreaMiddleY - 0.5f;
	}
	
	/// <summary>
	/// Shows a big effect in its element: numInstance of them, in a row across the enemies, at a
	/// random place, or along the wall.
	/// </summary>
	public void largeEffect (int effectID, int element)
	{
		for (int num = 0; num < numInstance[effectID]; num++)
		{
			if (type[effectID] == WALL)
			{
				wallEffect(effectID, num, numInstance[effectID], element);
				continue;
			}
			float x = type[effectID] == RANDOM ? Random.Range(-1f, 1f) : (num + 1f) / (numInstance[effectID] + 1) * 2 - 1;
			Place(effectID, new Vector3(x, (instancePos[effectID] == FOOT ? enemyFootY : enemyAreaMiddleY) + yOffset[effectID], middleZ), element);
		}
	}

	void Place (int effectID, Vector3 pos, int element)
	{
		tmpGO = (GameObject)Instantiate(bigEffect[effectID], pos, Quaternion.identity);
		tmpGO.transform.parent = _isInstantiateAtFront ? Camera.main.transform : Ground;
		tmpGO.GetComponent<Renderer>().material.SetFloat("_Element", element);
		Destroy(tmpGO, TimeConfig.LONG_SKILLEFFECT);
	}
	
	/// <summary>
	/// num counts up to maxNum for the wall placement.
	/// </summary>
	void wallEffect (int effectID, int num, int maxNum, int element)
	{
		Place(effectID, new Vector3(-1, enemyFootY + 2f * num / maxNum + yOffset[effectID], middleZ), element);
    }
}
