/*
 * Makes this enemy take damage only from the element opposite its current one, and moves it to the
 * next element on each of its attacks, naming an icon after that element. Activate reads the
 * starting element from the enemy data, puts the icon under the enemy's "EnemyIcon" child and
 * hooks the damage and before-attack handlers. DeActivate unhooks both and destroys the icon. Save
 * writes the current element into the shared save array, and Load reads it back.
 */
using UnityEngine;

public class CanDamageWithOppositeElementOnly : EnemyAttribute
{
	private EnemyInstance _enemyInstance;

	private bool isAttackTurn;

	private GameObject elementIcon_GO;

	private Transform elementIcon_T;

	private GameObject elementState_GO;

	private GameObject elementState_Preb;

	private GameObject elementIcon_Preb;

	private GameObject changeElement_Preb;

	private GameObject elementPlayParticle_GO;

	private Transform[] elementStateParticle_T;

	private int currentElement;

	private ParticleSystem element_PS;

	private tk2dSprite eI_tk2ds;

	private float alpha;

	public CanDamageWithOppositeElementOnly()
	{
	}

	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		currentElement = enemyInstance.enemyData.element;
		elementIcon_Preb = (GameObject)Resources.Load("NGUI/ElementIcon");
		elementIcon_GO = (GameObject)Object.Instantiate(elementIcon_Preb);
		elementIcon_T = elementIcon_GO.transform;
		// A local position of zero puts the icon at that child's centre.
		elementIcon_T.parent = enemyInstance.enemyImage.getChild("EnemyIcon");
		elementIcon_T.localPosition = Vector3.zero;
		DoPlayParticleEffect(enemyInstance, currentElement);

		_enemyInstance.battleScene.modifyAttackValueDelegate += ModifyAttackValueFunc;
		_enemyInstance.battleScene.AddBeforeAttackedFunction(PerformEnemyAttackFunction);
	}

	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}

	public void DeActivate()
	{
		_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
		_enemyInstance.battleScene.RemoveBeforeAttackedFunction(PerformEnemyAttackFunction);
		Object.Destroy(elementIcon_GO);
	}

	public override void Save(int[] saveArray, ref int saveArrayCounter)
	{
		// One slot is used, and the counter moves past it so the next value goes after it.
		saveArray[saveArrayCounter++] = currentElement;
	}

	public override void Load(int[] saveArray)
	{
		// Load reads slot 0, the first value of the array it is given.
		currentElement = saveArray[0];
	}

	/// <summary>
	/// A hit on this enemy of any element but the one strong against its current one does nothing.
	/// </summary>
	private void ModifyAttackValueFunc(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
		// Only a hit of the element that OPPOSITE_ELEMENT gives for the current one keeps its
		// value.
		if (enemyInstance != _enemyInstance || element == ConfigPuzzle.OPPOSITE_ELEMENT[currentElement])
			return;
		// Every other element is cut to nothing.
		damage = 0;
		oldDamage = 0;
	}

	private void PerformEnemyAttackFunction(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{
		// Each of its attacks, it takes the next element (of the five, the heart left out).
		isAttackTurn = true;
		// With HEART as 5, element 4 wraps back to 0.
		currentElement = (currentElement + 1) % ConfigPuzzle.HEART;
		// The enemy data is changed too, so code reading the enemy's element sees the new one.
		enemyInstance.enemyData.element = currentElement;
		DoPlayParticleEffect(enemyInstance, currentElement);
	}

	/// <summary>
	/// The icon over the enemy shows its element (Element0 to Element4).
	/// </summary>
	public void DoPlayParticleEffect(EnemyInstance enemyInstance, int element)
	{
		// Element 3, for example, gives the name "Element3".
		elementIcon_GO.name = "Element" + element;
	}

	public void EffectUpdate()
	{
	}

	public void EffectUpdate2()
	{
	}
}
