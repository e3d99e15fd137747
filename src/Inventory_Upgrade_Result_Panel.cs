using UnityEngine;


/// <summary>
/// One side of the upgrade result: card stats plus an experience bar.
/// </summary>
public class Inventory_Upgrade_Result_Panel : ContainerObject
{
	public Transform		cardContainer;
	public TextContent		monsterName_TC;
	public TextContent		monsterLevel_TC;
	public TextContent		monsterSkillLevel_TC;
	public TextContent		monsterHP_TC;
	public TextContent		monsterATK_TC;
	public TextContent		monsterRecovery_TC;
	public TextContent		exp_TC;
	public TextContent		expPercentage_TC;
	private Card			card;
	
	public Transform		expBarContainer;
	public ProgressBar		expBar;
	
	private int				exp;
	
	/// <summary>
	/// The card's name, level, skill level and figures, and its exp.
	/// </summary>
	public void Setup(Card card)
	{
		this.card = card;
		monsterName_TC.text = card.cardName;
		monsterLevel_TC.text = SFUIUtils.GetMonsterTextLevel(card.level, card.maxLevel);
		monsterSkillLevel_TC.text = card.skillLevel.ToString();
		monsterHP_TC.text = card.totalHp.ToString();
		monsterATK_TC.text = card.totalAtk.ToString();
		monsterRecovery_TC.text = card.totalRcv.ToString();
		_SetExp(card.exp - exp);
	}
	
	/// <summary>
	/// Overload that also takes an experience value, which is stored for the bar.
	/// The exp shows without the exp gained until PlayExpUp.
	/// </summary>
	public void Setup(Card card, int exp)
	{
		this.exp = exp;
		Setup(card);
	}
	
	
	/// <summary>
	/// The exp, and how far it has come from the card's level to the next (100 at the top level).
	/// </summary>
	private void _SetExp(int exp)
	{
		int from = card.ExpOfLevel(card.level), to = card.ExpOfLevel(System.Math.Min(card.level + 1, card.maxLevel));
		exp_TC.text = exp.ToString();
		expPercentage_TC.text = (to > from ? System.Math.Max(0, exp - from) * 100 / (to - from) : 100) + "%";
	}	
	
	/// <summary>
	/// The exp gained comes in.
	/// </summary>
	public void PlayExpUp( System.Action onComplete )
	{
		_SetExp(card.exp);
		if (onComplete != null)
			onComplete();
	}
	
	
	/// <summary>
	/// Takes the card before the upgrade so level-up attributes can be set against it.
	/// Each figure shows its rise.
	/// </summary>
	public void setLevelUpAtt( Card oldCard )
	{
		monsterHP_TC.text += " (+" + (card.totalHp - oldCard.totalHp) + ")";
		monsterATK_TC.text += " (+" + (card.totalAtk - oldCard.totalAtk) + ")";
		monsterRecovery_TC.text += " (+" + (card.totalRcv - oldCard.totalRcv) + ")";
	}
} // End Class
