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
	/// The init of each kind of trait, by its kind in the floor's data: 0, a requirement for the next
	/// evolution (NextEvolveReqTrait), reads its requirement; 1, an evolved enemy (EvolvedTrait),
	/// reads nothing (its Load reads the monster it evolved from).
	/// </summary>
	static EnemyTrait()
	{
		initEnemyTrait = new EnemyTraitDelegate[] { initAdvanced, initBasic };
	}

	/// <summary>
	/// Each trait writes its own ints in order; Load must read the same count back.
	/// </summary>
	public abstract void Save(int[] saveArray, ref int saveArrayCounter);
	
	public abstract void Load(int[] saveArray, EnemyInstance enemyInstance);
}
