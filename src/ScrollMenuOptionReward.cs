/*
 * Fills one reward row from a Reward. Each call destroys the previous icon, then switches on the
 * reward's type to set the title, a detail number, a category label and a menu icon created under
 * this row. Items take their name and detail from the item master, cards take their name from the
 * card master, and stones take theirs from the stone master. Counted rewards show their amount as
 * the title. Afterwards the detail text is written, and any icon is centered, placed at (70, 20)
 * and given the card master as user data.
 */
using UnityEngine;
using System;

public class ScrollMenuOptionReward : ScrollMenuOption
{
	#region text content
    public TextContent title_TC;
    public TextContent rewardType_TC;
    public TextContent detail_TC;
	#endregion

	/// <summary>
	/// The icon created for the current reward, destroyed by the next _Init.
	/// </summary>
	Button _iconObject;
	Reward _reward;

	// temporary variables for setting
	int detail;
	int extraValue;

	private string title
	{
		set { title_TC.text = value; }
	}

	private Reward.Type rewardType
	{
		// Shows the enum member's name as text, not a localized label.
		set { rewardType_TC.text = value.ToString(); }
	}

	protected override void _Init()
	{
		_reward = (Reward)data;
		// Reset so that rewards which set no detail show a blank detail text.
		detail = 0;
		// Destroys the icon an earlier _Init made, so a reused row keeps one icon.
		if (_iconObject != null) Destroy(_iconObject.gameObject);
		_iconObject = null;

		switch((Reward.Type)_reward.__type)
		{
			// Items
			case Reward.Type.ITEM_STAGE_MULTIPLIER:
			case Reward.Type.ITEM_GACHA_MULTIPLIER:      
            case Reward.Type.REPELLER:
            case Reward.Type.EGG_LOTTERY_COUNT:
                
				// Common
				title = _reward.itemMaster.name;
				detail = _reward.itemMaster.detail;

                // Every item type here except egg lottery counts computes detail times the
                // multiplier for the item master's type, truncated: 3 times 1.5 gives 4.
                if ((Reward.Type)_reward.__type != Reward.Type.EGG_LOTTERY_COUNT)
                    extraValue = (int)(detail * Reward.itemMultipliers[(ItemDataMaster.Type)_reward.itemMaster.__type]); 
                
                // GachaTicket
				if ((Reward.Type)_reward.__type == Reward.Type.ITEM_GACHA_MULTIPLIER) {
					rewardType = global::Reward.Type.SLOT;
                    _iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.REWARD_TICKET_GACHA, this.gameObject);
                    // Sorting orders guiDepth + 3, + 4 and + 5 draw the icon, then its SpriteGUI
                    // and SpriteGUI_D children on top, in that order. Both children must exist.
                    _iconObject.gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 3;
                    _iconObject.gameObject.transform.Find("SpriteGUI").gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 4;
                    _iconObject.gameObject.transform.Find("SpriteGUI_D").gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 5;
				}
				// StageRush 
				else if((Reward.Type)_reward.__type == Reward.Type.ITEM_STAGE_MULTIPLIER) 
				{
					rewardType = global::Reward.Type.RUSH;
                    _iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.REWARD_TICKET_RUSH, this.gameObject);
                    _iconObject.gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 3;
                    _iconObject.gameObject.transform.Find("SpriteGUI").gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 4;
                    _iconObject.gameObject.transform.Find("SpriteGUI_D").gameObject.GetComponent<MeshRenderer>().sortingOrder = guiDepth + 5;
				}
				break;
			// My cards/evolve material
			case Reward.Type.CARD_MASTER:
				// Common
				title = _reward.cardMaster.name;

				// My cards
				if(_reward.cardMaster.__type == 0) {
					// A card master of type 0 is labelled as my cards; any other type is labelled
					// as evolve material.
					rewardType = global::Reward.Type.MY_CARDS;
				}
				// Evolve material
				else
				{
					rewardType = global::Reward.Type.EVOLVE_MATERIAL;
				}

                _iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_MONSTER_CARD, this.gameObject, _reward.cardMaster);
				break;
			// Sets nothing, so the title and category texts keep what they held and no icon is
			// made.
			case Reward.Type.FRIEND_CARD:
				//for achievemnet rewards, they do not have this type.
				break;
			// Stone
			case Reward.Type.STONE:
				// Common
				title = _reward.stoneMaster.name;
				detail = _reward.stoneMaster.detail;

				rewardType = global::Reward.Type.ADDITIONAL;
                _iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_MONSTER_CARD, this.gameObject, _reward.stoneMaster);
				break;
			// Magi 
			case Reward.Type.MAGI:
				// Common
				title = "MAGi";
				// Magi shows a fixed title and the reward's own detail.
				detail = _reward.detail;
				_iconObject = MenuIcon.Create (GridViewType.NONE, MenuIcon.IconType.MAGI, this.gameObject);

				break;
			// Point
            case Reward.Type.POINT:
			case Reward.Type.COIN:
				// A zero amount shows an empty title; the icon type comes from the reward itself.
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
				_iconObject = MenuIcon.Create(GridViewType.NONE, _reward.UsingMenuIconType(), this.gameObject);
				break;
			// Diamond
			case Reward.Type.DIAMOND:
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
                _iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_DIAMOND, this.gameObject);
				break;
			case Reward.Type.ADD_SLOT:
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
				rewardType = global::Reward.Type.ADDITIONAL;
				_iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_ADDITIONAL_SLOT, this.gameObject);
				break;
			case Reward.Type.BAG:
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
				rewardType = global::Reward.Type.ADDITIONAL;
				_iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_ADDITIONAL_BAG, this.gameObject);
				break;
			case Reward.Type.FP:
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
				rewardType = global::Reward.Type.ADDITIONAL;
				_iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_FRIEND_POINTS, this.gameObject);
				break;
			case Reward.Type.EVOLUTION_COUNT: 
				title = _reward.detail == 0 ? "" : _reward.detail.ToString();
				rewardType = global::Reward.Type.ADDITIONAL;
				_iconObject = MenuIcon.Create(GridViewType.NONE, MenuIcon.IconType.MENU_ADDITIONAL_EVOLUTION_COUNT, this.gameObject); 
				break;
			default:
				// Unknown types show a placeholder title, the additional category and no icon.
				title = "???";
				rewardType = global::Reward.Type.ADDITIONAL;
				break;
		}

		// A detail of 0 shows blank; 250 shows "250".
		detail_TC.text = detail == 0 ? "" : detail.ToString();
		if (_iconObject != null)
		{
			// Every icon gets the card master as its user data, whatever the reward type.
			_iconObject.userData = _reward.cardMaster;

			DynamicDirectSprite ds = _iconObject.GetComponentInChildren<DynamicDirectSprite>();
			// Centers a dynamic sprite child when the icon has one.
			if(ds != null) ds.placementAnchor = DynamicDirectSprite.PlacementAnchor.Center;
			_iconObject.transform.localPosition = new Vector3(70, 20, 0);
		}
	}
}
