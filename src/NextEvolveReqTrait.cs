/// <summary>
/// Trait holding the requirement for the enemy's next evolution (the evolutions still needed
/// before it); the value is saved as one int and read back through Init.
/// </summary>
public class NextEvolveReqTrait : EnemyTrait
{
	int _requirement;

	public void Init(int requirement)
	{
		_requirement = requirement;
	}

	/// <summary>
	/// The enemy has evolved once more: one evolution of the requirement is met.
	/// </summary>
	public void Evolve()
	{
		_requirement--;
	}

	public override void Save(int[] saveArray, ref int saveArrayCounter)
	{
		saveArray[saveArrayCounter++] = _requirement;
	}

	public override void Load(int[] saveArray, EnemyInstance enemyInstance)
	{
	}
}
