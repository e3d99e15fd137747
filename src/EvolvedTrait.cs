/*
 * Records which monster an enemy evolved from, and when set up on an enemy it advances each of
 * that enemy's next-evolution requirements.
 */
using UnityEngine;

public class EvolvedTrait : EnemyTrait
{
	private int parentID;
	
	public override void Save(int[] saveArray, ref int saveArrayCounter)
	{ 
		saveArray[saveArrayCounter++] = parentID;
	}
	
	public override void Load(int[] saveArray, EnemyInstance enemyInstance)
	{
		Init(saveArray[enemyInstance.saveArrayCounter++], enemyInstance);
	}
	
	public void Init(int parentID, EnemyInstance enemyInstance)
	{
		this.parentID = parentID;
		// A null enemy only records the parent, and no requirement evolves.
		if (enemyInstance != null)
		{
			foreach (EnemyTrait trait in enemyInstance.traits.Values)
			{
				if (trait is NextEvolveReqTrait)
				{
					((NextEvolveReqTrait)trait).Evolve();
				}
			}
		}
	}
}
