using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An enemy on the battlefield: the wave's enemy it is (its monster at its level), its figures in
/// battle, its image and the scene it fights in; row is its place in the wave.
/// </summary>
public class EnemyInstance : MonoBehaviour
{
	public BattleScene battleScene;

	public Enemy enemy;

	public EnemyData enemyData;

	public EnemyImage enemyImage;

	public int row;

	/// <summary>
	/// Its attributes (from its Enemy.characteristic) and its traits (by kind, from the floor's
	/// data, which saveArrayCounter reads through), its hp bar (hpNumber: the share of its hp left)
	/// and its attack's pattern (apGeneralMock, the general one: 0).
	/// </summary>
	public List<EnemyAttribute> attributes = new List<EnemyAttribute>();
	public Dictionary<int, EnemyTrait> traits = new Dictionary<int, EnemyTrait>();
	public int saveArrayCounter;
	public UISlider hpNumber;
	public int apGeneralMock;

	/// <summary>
	/// The ruin stones an enemy of a combo goal shows (none unless it has them).
	/// </summary>
	public int numRuinStones;
	public Transform ruinStone_T;
	public Texture ruinStone_tex;

	/// <summary>
	/// Its monster's id.
	/// </summary>
	public int _id
	{
		get { return enemy.monsterId; }
	}

	/// <summary>
	/// Where its effects start (its own place) and the board its effects come from.
	/// </summary>
	public GameObject _origin
	{
		get { return gameObject; }
	}

	public PuzzleManager gemShow
	{
		get { return SkillInstance.lab.puzzleManager; }
	}

	public void Init(BattleScene battleScene, Enemy enemy, int row)
	{
		this.battleScene = battleScene;
		this.enemy = enemy;
		this.row = row;
		enemyData = new EnemyData(enemy);
		GameObject image = new GameObject("enemyImage");
		image.transform.parent = transform;
		image.transform.localPosition = Vector3.zero;
		image.AddComponent<MeshRenderer>();
		enemyImage = image.AddComponent<EnemyImage>();
		enemy.loadTexture(image, 0, null, false);
		new GameObject("EnemyIcon").transform.parent = image.transform;
		GameObject hpBar = new GameObject("HPBar");
		hpBar.transform.parent = image.transform;
		hpNumber = hpBar.AddComponent<UISlider>();
		hpNumber.value = 1;

		saveArrayCounter = 0;
		while (enemy.traits != null && saveArrayCounter < enemy.traits.Length)
		{
			int kind = enemy.traits[saveArrayCounter++];
			EnemyTrait trait = kind == 0 ? (EnemyTrait)new NextEvolveReqTrait() : new EvolvedTrait();
			EnemyTrait.initEnemyTrait[kind](trait, enemy.traits, ref saveArrayCounter);
			trait.Load(enemy.traits, this);
			traits[kind] = trait;
		}
	}

	/// <summary>
	/// Its wave in place, its attribute comes into force.
	/// </summary>
	public void ActivateAttributes()
	{
		if (enemy.characteristic != Enemy.Characteristic.None)
			attributes.Add(EnemyAttribute.initEnemyAttribute[(int)enemy.characteristic]());
		foreach (EnemyAttribute attribute in attributes)
			attribute.Activate(this);
	}

	public bool HaveAttribute(System.Type type)
	{
		return attributes.Exists(attribute => attribute.GetType() == type);
	}

	/// <summary>
	/// The enemy gone (beaten, its wave over or the battle left): its attributes take off their hooks.
	/// </summary>
	void OnDestroy()
	{
		bool skipEnd = false;
		foreach (EnemyAttribute attribute in attributes)
			attribute.DeActivate(ref skipEnd);
	}

	public bool JIsAlive()
	{
		return enemyData.hp > 0;
	}

	/// <summary>
	/// The enemy loses hp (its hp before the hit kept in oldhp); at none left it is beaten, and
	/// disappears.
	/// </summary>
	public void GetHurt(int damage)
	{
		enemyData.oldhp = enemyData.hp;
		enemyData.hp = Mathf.Max(0, enemyData.hp - damage);
		hpNumber.value = (float)enemyData.hp / enemyData.maxHp;
		if (enemyData.hp > 0)
			StartCoroutine(AnimateGettingHurt(TimeConfig.LONG_ENEMYFLASHBEFOREATTACK));
		else
			Destroy(gameObject, TimeConfig.BEFOREDIETIME);
	}

	/// <summary>
	/// The image shakes aside and back.
	/// </summary>
	public IEnumerator AnimateGettingHurt(float time)
	{
		Vector3 position = enemyImage.transform.localPosition;
		yield return StartCoroutine(enemyImage.moveToTargetPosition(position + new Vector3(0.1f, 0, 0), time));
		yield return StartCoroutine(enemyImage.moveToTargetPosition(position, time));
	}

	/// <summary>
	/// Its attack's move (unless skipped): its image lunges aside and back.
	/// </summary>
	public void _defaultAttack(bool skipMove)
	{
		if (!skipMove)
			StartCoroutine(AnimateGettingHurt(TimeConfig.SPERATE_ENEMYATTACK / 2));
	}

	/// <summary>
	/// Turns the object about the enemy by angle degrees, in steps of time seconds a degree.
	/// </summary>
	public IEnumerator rotateAroundCenter(float angle, float time, GameObject go)
	{
		for (int i = 0; i < angle; i++)
		{
			go.transform.RotateAround(transform.position, Vector3.forward, 1);
			yield return new WaitForSeconds(time);
		}
	}
}
