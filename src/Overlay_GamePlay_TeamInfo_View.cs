/*
 * Shows the selected deck's six team slots, the helper card and two skill texts during a dungeon.
 * Setup adds icon components to the six Decks/PositionRoot children once. WillEnter fills them
 * from the selected deck and fills the helper slot only when the deck has at least two cards. The
 * leader's skills are written first, then replaced by the helper's when the helper is shown. Right
 * restarts the dungeon and exits; back just exits.
 */
using UnityEngine;

public class Overlay_GamePlay_TeamInfo_View : View
{
	public ContainerObject titleDialog_CO;
	public GameObject playConfirmUI_GO;
	public float startPositionX;
	public float targetPositionX;
	
	public Transform teamRoot;
	private GridViewDataCardIcon[] teamItems;
	public GridViewDataCardIcon helperItem;

	public TextContent mySkillName;
	public TextContent mySkillDesc;
	public TextContent friendSkillName;
	public TextContent friendSkillDesc;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		haveBackButton = haveRightButton = true;
		// The icons are kept across Setup calls, so the six components are added only once.
		if(teamItems == null)
		{
			teamItems = new GridViewDataCardIcon[6];
			for(int i = 0; i < 6; ++i)
			{
				// Slot i uses child PositionRoot_(i+1), so index 0 goes to PositionRoot_1.
				teamItems[i] = (GridViewDataCardIcon)transform.FindChild("Decks/PositionRoot_" + (i + 1).ToString()).gameObject.AddComponent(typeof(GridViewDataCardIcon));
			}
		}
	}

	/// <summary>
	/// Marks the helper card as seen when the view is destroyed; needs _viewData.object1 to be a
	/// DungeonAssault.
	/// </summary>
	public void OnDestroy()
	{
		DungeonAssault assault = _viewData.object1 as DungeonAssault;
		if(assault.helperCard != null)
		{
			StopCoroutine("PopUpNewHelper");
			assault.helperCard.isNew = false;
		}
	}
	
	public override void WillEnter()
	{
		base.WillEnter();

		Deck currentDeck = GameDataController.decks[GameDataController.selectedDeckIndex];
		
		for(int i = 0; i < 6; ++i)
		{
			DataCardIcon data;
			bool canUnfold = false;
			// Slots past numCards get null data and can't unfold. With 4 cards, slots 4 and 5 are
			// empty.
			if(i < currentDeck.numCards)
			{
				data = new DataCardIcon(currentDeck.cardList[i]);
				canUnfold = true;
			}
			else
			{
				data = null;
			}
			
			teamItems[i].item = data;
			teamItems[i].Setup();
			teamItems[i].canUnfold = canUnfold;
		}
		
		DungeonAssault assault = _viewData.object1 as DungeonAssault;
		// With fewer than two cards the helper slot is emptied and can't unfold.
		DataCardIcon helperData = currentDeck.numCards >= 2 ? new DataCardIcon(assault.helperCard) : null;
		helperItem.item = helperData;
		helperItem.Setup();
		helperItem.canUnfold = currentDeck.numCards >= 2;

		// Reads cardList[0], so the deck must hold at least one card.
		_SetLeaderSkill(currentDeck.cardList[0]);

		if(currentDeck.numCards >= 2)
		{
			// Overwrites all four skill fields that the leader call just wrote.
			_SetHelperSkill(assault.helperCard);
		}
	}

	private void _SetLeaderSkill(Card card)
	{
		Deck currentDeck = GameDataController.decks[GameDataController.selectedDeckIndex];
		int checkedSkillHashCode;
		string descLabel;
		string descFormat;
		mySkillName.TextField.text = card.GetSkill1Title();
		// Each description is prefixed with the range label that the dungeon parameters give for
		// that skill's hash code.
		mySkillDesc.TextField.text = currentDeck.dungeonParameters.GetPresentDesc(card.GetSkill1HashCode()).rangeLabel + card.GetSkill1Desc();
		checkedSkillHashCode = card.GetSkill2HashCode();
		PopDown checkedDesc = currentDeck.dungeonParameters.GetPresentDesc(checkedSkillHashCode);
		descLabel = checkedDesc.rangeLabel;
		descFormat = checkedDesc.format;
		friendSkillName.TextField.text = card.GetSkill2Title();
		// Skill 2's description is also built with the format from the same lookup.
		friendSkillDesc.TextField.text = descLabel + card.GetSkill2Desc(descFormat); 
	}

	/// <summary>
	/// The reverse of the leader: the helper's second skill fills the mySkill fields and its first
	/// skill fills the friendSkill fields.
	/// </summary>
	private void _SetHelperSkill(Card card)
	{
		Deck currentDeck = GameDataController.decks[GameDataController.selectedDeckIndex];
		mySkillName.TextField.text = card.GetSkill2Title();
		mySkillDesc.TextField.text = currentDeck.dungeonParameters.GetPresentDesc(card.GetSkill2HashCode()).rangeLabel + card.GetSkill2Desc();
		
		friendSkillName.TextField.text = card.GetSkill1Title();
		friendSkillDesc.TextField.text = currentDeck.dungeonParameters.GetPresentDesc(card.GetSkill1HashCode()).rangeLabel + card.GetSkill1Desc();
	}
	
	public override void RightPressed()
	{
		DiamondMenu_View.InvokeStartDungeon(null);
		Exit();
	}
	
	public override void BackPressed()
	{
		Exit();
	}
}
