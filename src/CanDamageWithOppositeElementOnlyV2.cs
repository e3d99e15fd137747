/*
 * Makes this enemy take damage only from hits of its own element, through a damage hook that is
 * attached for one hit at a time. Activate builds an element-state effect under the enemy and an
 * icon under its "EnemyIcon" child, plays the purple particle, then registers one of two
 * before-attacked functions chosen by _useOdin. With _useOdin the multiplier currentElement is
 * fixed at 1; otherwise SeparateEnemyAttackFunc sets it to 1 or 0 from the team's attack before
 * hooking. ModifyAttackValueFunc applies the multiplier and unhooks itself; DeActivate removes the
 * function picked by the same flag, so _useOdin must not change in between.
 */
using UnityEngine;

public class CanDamageWithOppositeElementOnlyV2 : EnemyAttribute 
{
	private EnemyInstance _enemyInstance;
	private bool isAttackTurn;
	
	private int numTimeNotChangedElement;
	private bool _useOdin;
	private bool canChangeElement;
	
	private bool haveEatenLv2;
	
	

	private GameObject 		elementIcon_GO;
	private Transform 		elementIcon_T;
	private GameObject 		elementState_GO;
	private GameObject 		elementPlayParticle_GO;
	private Transform[]		elementStateParticle_T;

	
	private GameObject elementState_Preb;
	private GameObject elementIcon_Preb;
	private GameObject changeElement_Preb;
	
	private int currentElement;
	
	private EnemyAttribute enemyAttribute;

	private ParticleSystem element_PS;
	private tk2dSprite eI_tk2ds;

	private float alpha;
	
	/// <summary>
	/// _useOdin decides which before-attacked function Activate registers and which one DeActivate
	/// removes.
	/// </summary>
	public CanDamageWithOppositeElementOnlyV2(bool useOdin)
	{
		_useOdin = useOdin;
		
	}
	
	public override void Activate(EnemyInstance enemyInstance)
	{
		_enemyInstance = enemyInstance;
		NGUITools.SetActive(_enemyInstance.enemyImage.getChildGameObject("PuzzleCenter"),true);

		elementState_Preb = (GameObject) Resources.Load("BossBattleGUI/Enemy Icon");
		elementState_GO = (GameObject)Object.Instantiate(elementState_Preb);
		elementState_GO.name = "Element_State";

		elementState_GO.transform.parent = _enemyInstance.gameObject.transform;
		elementState_GO.transform.localPosition = new Vector3(0, 0, 0);
		// The effect starts at a near-zero scale so it is not seen; DoPlayParticleEffect grows it
		// to 2.4 over 0.5 seconds when the HP bar is shown.
		elementState_GO.transform.localScale = new Vector3(0.000001f,0.000001f,0.000001f);
		// Children 0 to 2 are taken by index, so their order in the prefab decides which one
		// EffectUpdate2 turns to the camera.
		elementStateParticle_T = new Transform[3];
		for (int i = 0; i < elementStateParticle_T.Length; i++)
		{
			elementStateParticle_T[i] = elementState_GO.transform.getChild(i);
		}
		
		changeElement_Preb = (GameObject) Resources.Load("BossBattleGUI/DimPurplePlayParticle");
		
		// DoPlayParticleEffect recolours this particle system and shows or hides it.
		element_PS = elementState_GO.transform.getChild("DimPurpleShow").getComponent<ParticleSystem>();
		
		elementIcon_Preb = (GameObject) Resources.Load("NGUI/ElementIcon");
		elementIcon_GO = (GameObject)Object.Instantiate(elementIcon_Preb);
		elementIcon_GO.name = "Element_Skull";
		elementIcon_T = elementIcon_GO.transform;
		elementIcon_T.localScale = Vector3.one;
		
		elementIcon_GO.transform.parent = enemyInstance.enemyImage.gameObject.getChildGameObject("EnemyIcon").transform;
		elementIcon_GO.transform.localPosition = new Vector3(-60f,0,0);


		
		Transform _icon = elementIcon_GO.transform.getChild("TE_New").getChild("Element");
		eI_tk2ds = _icon.GetComponent<tk2dSprite>();
		
		// Element 5 picks the purple colour in DoPlayParticleEffect.
		DoPlayParticleEffect(enemyInstance,5);
		
		EffectUpdate();

		if(_useOdin == true)
		{
			// Matching hits keep their full damage; without _useOdin the field starts at 0 until
			// SeparateEnemyAttackFunc sets it.
			currentElement = 1;
			_enemyInstance.battleScene.AddBeforeAttackedFunction(PerformPlayerAttackFunc);
		}
		else
		{
			_enemyInstance.battleScene.AddBeforeAttackedFunction(SeparateEnemyAttackFunc);
		}

		
	}
	
	public override void DeActivate(ref bool skipEnd)
	{
		DeActivate();
	}
	
	public void DeActivate()
	{
		if(_useOdin == true)
		{
			
			_enemyInstance.battleScene.RemoveBeforeAttackedFunction(PerformPlayerAttackFunc);
		}
		else
		{
			_enemyInstance.battleScene.RemoveBeforeAttackedFunction(SeparateEnemyAttackFunc);
		}

		// The state object is found again by the name Activate gave it.
		NGUITools.Destroy(_enemyInstance.gameObject.getChildGameObject("Element_State"));
		NGUITools.Destroy(elementIcon_GO);
	}
	
	void PerformPlayerAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{
		// Attaches the damage hook for one attack only; ModifyAttackValueFunc unsubscribes itself after it
		// runs.
		_enemyInstance.battleScene.modifyAttackValueDelegate += ModifyAttackValueFunc;
	}
	
	public override void Save( int[] saveArray, ref int saveArrayCounter )
	{
	}
	
	public override void Load( int[] saveArray )
	{
	}
	
	void ModifyAttackValueFunc(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting = false, int attackType = -1)
	{
		// Only the hits on this enemy count, not those on the others of its wave.
		if (enemyInstance != _enemyInstance)
			return;
		// The hit's element must equal the enemy's own; e.g. damage 300 stays 300 when
		// currentElement is 1 and becomes 0 when it is 0, and any other element gives 0. oldDamage
		// gets the same value.
		if(element == enemyInstance.enemyData.element)
		{
			DoPlayParticleEffect(_enemyInstance, _enemyInstance.enemyData.element);
			oldDamage = damage * currentElement;
			damage = damage * currentElement;
		}
		else
		{
			oldDamage = damage * 0;
			damage = damage * 0;
		}


		// Reached only for hits on this enemy, so a hit on another enemy leaves the hook in place
		// for later.
		_enemyInstance.battleScene.modifyAttackValueDelegate -= ModifyAttackValueFunc;
	}
	
	public void DoPlayParticleEffect(EnemyInstance enemyInstance, int element)
	{
		if(element == 5)
		{
			element_PS.startColor = new Color32(203,46,209,255);
		}
		else
		{
			element_PS.startColor = new Color32(237, 33, 34, 255);
		}

		// The effect grows only when the enemy exists, its image has an "HPBar" child and
		// mIsActive is set; otherwise it snaps back to the near-zero scale and the particle is
		// hidden.
		if(_enemyInstance != null && _enemyInstance.enemyImage.getChildGameObject("HPBar") && _enemyInstance.enemyImage.mIsActive)
		{
			StartCoroutine(Util.ScaleTransformToTargetScale(elementState_GO.transform, new Vector3(0.000001f,0.000001f,0.000001f), new Vector3(2.4f,2.4f,2.4f), 0.5f));
			NGUITools.SetActive(element_PS.gameObject, true);
		}
		else
		{
			elementState_GO.transform.localScale = new Vector3(0.000001f,0.000001f,0.000001f);
			NGUITools.SetActive(element_PS.gameObject, false);
		}
	}
	
	public void EffectUpdate()
	{
		// Called only from Activate here, and skipped when the HP number's value is zero or less.
		if(_enemyInstance.hpNumber.value > 0)
		{
			EffectUpdate2();
		}
	}
	
	public void EffectUpdate2()
	{
		// Setting the world rotation to the inverse of the camera's keeps that particle turned
		// toward the view.
		elementStateParticle_T[0].rotation = Quaternion.Inverse(Camera.main.transform.rotation);	
	}

	void SeparateEnemyAttackFunc(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
	{
		// currentElement is 1 once a player monster's 30% of atk beats oldhp, e.g. atk 500 gives
		// 150 > 120; else 0.
		for (int i = 0; i < _enemyInstance.battleScene.playerMonsters.Count; i++)
		{
			if (_enemyInstance.battleScene.playerMonsters[i].atk * 0.3f >
				_enemyInstance.enemyData.oldhp)
			{
				currentElement = 1;
				break;
			}
			else
			{
				// With no player monsters the loop does not run and currentElement keeps its last
				// value.
				currentElement = 0;
			}
		}

		// The damage hook it decided goes on for the team's next hit.
		PerformPlayerAttackFunc(enemyInstance, ref enemyStillPerformAttack, ref additionalSeparateTime);
	}
}
