using UnityEngine;

/// <summary>
/// Abstract base; subclasses supply Activate and may override reset, save and load.
/// </summary>
public abstract class ActiveSkill : SkillInstance
{
	
	public bool isAttackSkill;

	public int activeSkillType;

	protected static int i;
	
	public static ActiveSkillDelegate[] initActiveSkill = null;

	protected ActiveSkill()
	{
	}

	protected ActiveSkill(int activeSkillID)
	{
	}

	public abstract void Activate(PlayerMonsterInstance playerMonster);

	public virtual void ResetSkill()
	{
		return;
	}

	/// <summary>
	/// Base does nothing; overrides read or write at saveArrayCounter and advance it, so Load must
	/// mirror Save's order.
	/// </summary>
	public virtual void Save(int[] saveArray, ref int saveArrayCounter)
	{
		return;
	}

	public virtual void Load(int[] saveArray, ref int saveArrayCounter)
	{
		return;
	}

	public static void InitActiveSkill()
	{
		return;
	}
}
