using System.Collections;
using UnityEngine;

/// <summary>
/// An enemy on the battlefield: its figures, its image and the scene it fights in.
/// </summary>
public class EnemyInstance : MonoBehaviour
{
	public BattleScene battleScene;

	public EnemyData enemyData;

	public EnemyImage enemyImage;

	public IEnumerator AnimateGettingHurt(float time)
	{
		yield break;
	}
}
