/*
 * Fills the card info panel. Setup writes localized labels and an SLv placeholder. SetCard then
 * overwrites the same fields with the card's name, stats, level and skill level. It also adds race
 * text and a tribe icon looked up from the card's master data.
 */
using UnityEngine;

public class Overlay_CardOptions_BasicInfo : MonoBehaviour
{
	// Content:
	public TextContent title_TC;
	public TextContent hp_TC;
	public TextContent atk_TC;
	public TextContent regen_TC;
	public TextContent level_TC;
	public TextContent skillLevel_TC;
	public TextContent race_TC;
	public TextContent skillLevel_Title_TC; //hack because can't change losalization property after calling setup, (since setup is called before prompt/SetCard)

	public tk2dSprite raceIcon_Sprite;

	/// <summary>
	/// Sets every field to its label. SetCard writes over all of them except skillLevel_Title_TC,
	/// so only that title remains after a SetCard call.
	/// </summary>
	public void Setup ()
	{
		title_TC.TextField.text = I2.Loc.ScriptLocalization.TITLE;
		skillLevel_Title_TC.TextField.text = I2.Loc.ScriptLocalization.SKILL_LEVEL;
		hp_TC.TextField.text = I2.Loc.ScriptLocalization.HP; 
		atk_TC.TextField.text = I2.Loc.ScriptLocalization.ATK; 
		regen_TC.TextField.text = I2.Loc.ScriptLocalization.REGEN;
		level_TC.TextField.text = I2.Loc.ScriptLocalization.LEVEL;
		skillLevel_TC.TextField.text = "SLv";
	}

	public void SetCard(Card card)
	{
		// Content:
		CardData cardData = CardMaster.GetStructure(card);
		// The race comes from the master record rather than the card, and it drives both this text
		// and the icon set below.
		race_TC.TextField.text = Roget.GetText((CardUIUtility.RACE) cardData.race, CardUIUtility.Component.DESC);

		title_TC.TextField.text = card.cardName;
		
		hp_TC.TextField.text = card.totalHp.ToString();
		atk_TC.TextField.text = card.totalAtk.ToString();
		regen_TC.TextField.text = card.totalRcv.ToString();
		level_TC.TextField.text = card.level.ToString();
		skillLevel_TC.TextField.text = card.skillLevel.ToString();
		

		raceIcon_Sprite.SetSprite(CardUIUtility.GetTribeSpriteName((CardUIUtility.RACE)cardData.race));
	}
}
