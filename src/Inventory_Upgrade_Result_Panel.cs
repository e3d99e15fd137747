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
	
	public void Setup(Card card)
	{
		
	}
	
	/// <summary>
	/// Overload that also takes an experience value, which is stored for the bar.
	/// </summary>
	public void Setup(Card card, int exp)
	{
		
	}
	
	
	private void _SetExp(int exp)
	{
		
	}	
	
	public void PlayExpUp( System.Action onComplete )
	{
		
	}
	
	
	/// <summary>
	/// Takes the card before the upgrade so level-up attributes can be set against it.
	/// </summary>
	public void setLevelUpAtt( Card oldCard )
	{
		
	}
} // End Class
