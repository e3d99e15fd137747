using System.Collections;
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
}
