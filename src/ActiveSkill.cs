/*
 * Gives the common base for active skills and a static table that turns a skill id into a new
 * skill object. InitActiveSkill fills the table and must run before any lookup, since the field
 * starts null. Each entry is a lambda, so invoking it builds a fresh instance with its own state
 * rather than sharing one. Subclasses implement Activate and may override the reset, save and load
 * hooks, whose base versions do nothing.
 */
using UnityEngine;

public abstract class ActiveSkill : SkillInstance
{
	
	public bool isAttackSkill;

	/// <summary>
	/// Left at 0 when the parameterless constructor is used.
	/// </summary>
	public int activeSkillType;

	protected static int i;
	
	/// <summary>
	/// Indexed directly by skill id; calling InitActiveSkill again replaces the whole array with
	/// new delegates.
	/// </summary>
	public static ActiveSkillDelegate[] initActiveSkill = null;

	protected ActiveSkill()
	{
	}

	/// <summary>
	/// A skill of the kind that SkillDescription tells by this id.
	/// </summary>
	protected ActiveSkill(int activeSkillID)
	{
		activeSkillType = activeSkillID;
	}

	public abstract void Activate(PlayerMonsterInstance playerMonster);

	public virtual void ResetSkill()
	{
		return;
	}

	/// <summary>
	/// The base version writes nothing and leaves the counter where it is, so a skill with no saved
	/// state takes no slots in the array.
	/// </summary>
	public virtual void Save(int[] saveArray, ref int saveArrayCounter)
	{
		return;
	}

	public virtual void Load(int[] saveArray, ref int saveArrayCounter)
	{
		return;
	}

	/// <summary>
	/// The skill table: each skill id of the monsters' data gives its skill.
	/// </summary>
	public static void InitActiveSkill()
	{
		// A length of 234 makes 233 the highest valid id. Slots 0 to 200 stay null, so a lookup
		// for those ids gives null rather than a skill, and ids above 233 throw.
		initActiveSkill = new ActiveSkillDelegate[234];
		initActiveSkill[201] = () => new ChangePuzzleElementActiveSkill(1, 0);
		initActiveSkill[202] = () => new Burning(3, 0.1f, 202);
		initActiveSkill[203] = () => new AddBloodAbsolute(500);
		initActiveSkill[204] = () => new Change2PuzzleElementActiveSkill(1, 2, 0);
		initActiveSkill[205] = () => new ChangeAllPuzzleLvActiveSkill();
		initActiveSkill[206] = () => new ChangePuzzleLvActiveSkill(0);
		initActiveSkill[207] = () => new ChangePuzzleGemBaseOnCD(0, 6, true);
		initActiveSkill[208] = () => new EraseGemAndDamage(1, 0);
		initActiveSkill[209] = () => new DropHeartToDropOtherAS(0, 3, 209);
		initActiveSkill[210] = () => new NotDropElementAS(1, 3, 210);
		initActiveSkill[211] = () => new GoodLuckDropAS(2, 211);
		initActiveSkill[212] = () => new ChangeHPTo1AndDamage(5);
		initActiveSkill[213] = () => new MixMonsters_As();
		initActiveSkill[214] = () => new UseHptoAttack(2, 50, 0.2f, true, 214);
		initActiveSkill[215] = () => new RecoverWhenAttack(3, 0.2f, 215);
		initActiveSkill[216] = () => new AddEnemyCD(0, 216);
		initActiveSkill[217] = () => new AddEnemyCDbyElement(2, new int[] { 1 }, 217);
		initActiveSkill[218] = () => new TurnEnemy(1, 218);
		initActiveSkill[219] = () => new ChangeEnemyElement(219, 3, 3);
		initActiveSkill[220] = () => new ChangeEnemyElementAndIncreaseOppositeDamageAS(1.5f, 1, 3, 220);
		initActiveSkill[221] = () => new comboEmblemAS(3, 2, 4, 221);
		initActiveSkill[222] = () => new AccumulateAttackToNextRoundAS(2, 222);
		initActiveSkill[223] = () => new AddEatGemAttackAS(0.5f, 2, 223);
		initActiveSkill[224] = () => new AttackAllAS(1, 224);
		initActiveSkill[225] = () => new ChangeAttackElementAndSingleAttackUp(2, 2, 50, 225);
		initActiveSkill[226] = () => new DragonAttackUpAndReduceDamage(3, 50, 0.3f, (int)Monster.RacialType.DRAGON, true, 0.5f, false, -1, 226);
		initActiveSkill[227] = () => new IncreaseAttackIfContinueCombo(227);
		initActiveSkill[228] = () => new LessBloodMoreAttack(2, 3, 228);
		initActiveSkill[229] = () => new MaxAttackForRaceAS(new int[] { (int)Monster.RacialType.HUMAN }, 100, 2, 229);
		initActiveSkill[230] = () => new RemoveAllCDAndDamage(2, 0.5f, true, 1, 230);
		initActiveSkill[231] = () => new SaverPower(3, 50, 231);
		initActiveSkill[232] = () => new ReturnAttackAndHpOverPercentNoDie(3, 0.5f, 0.5f, 232);
		initActiveSkill[233] = () => new EmptyActiveSkill();
	}
}
