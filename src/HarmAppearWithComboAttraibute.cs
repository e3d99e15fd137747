/// <summary>
/// Marks an enemy whose combo goal (DamageWithFixedCombo) shows as ruin stones that appear with the
/// combos; it acts through that attribute and adds no hook of its own.
/// </summary>
public class HarmAppearWithComboAttraibute : EnemyAttribute
{
	public override void Activate(EnemyInstance enemyInstance)
	{
	}
}
