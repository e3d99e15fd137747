public abstract class EnemyTrait
{
	public static EnemyTraitDelegate[] initEnemyTrait = null;
	
	/// <summary>
	/// Basic traits read nothing from the save array.
	/// </summary>
	private static EnemyTraitDelegate initBasic = delegate(EnemyTrait newTrait, int[] saveArray, ref int saveArrayCounter) 
	{
	
	};
	
	private static EnemyTraitDelegate initAdvanced = delegate(EnemyTrait newTrait, int[] saveArray, ref int saveArrayCounter) 
	{
		((NextEvolveReqTrait)newTrait).Init(saveArray[saveArrayCounter++]);
	};
	
	/// <summary>
	/// Each trait writes its own ints in order; Load must read the same count back.
	/// </summary>
	public abstract void Save(int[] saveArray, ref int saveArrayCounter);
	
	public abstract void Load(int[] saveArray, EnemyInstance enemyInstance);
}
