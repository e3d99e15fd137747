using System.Collections;
using UnityEngine;

/// <summary>
/// The field's particles over the battle (battleScene): hit is how many hits they show at once;
/// smokeParticle_Loop rolls the smoke over the field for a moment.
/// </summary>
public class FieldAnimation : MonoBehaviour
{
	public BattleScene battleScene;

	public int hit;

	public IEnumerator smokeParticle_Loop()
	{
		GameObject smoke = new GameObject("smoke");
		smoke.transform.parent = battleScene.transform;
		yield return new WaitForSeconds(TimeConfig.SPERATE_ENEMYATTACK * hit);
		Destroy(smoke);
	}
}
