using UnityEngine;

/// <summary>
/// The battlefield backdrop and its four summon slots.
/// </summary>
public class BattleBackground : MonoBehaviour
{
	public EnemySlot teamSummon1;
	public EnemySlot teamSummon2;
	public EnemySlot teamSummon3;
	public EnemySlot teamSummon4;
}
