/*
 * A tappable icon whose picture is chosen by IconType: setting iconType asks texture_Sprite's
 * collection for the sprite named exactly as the enum member, and isNew shows or hides a separate
 * marker object.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dSlicedSprite))]
public partial class MenuIcon : Button {
	
	/// <summary>
	/// Member names double as sprite names through iconType, so renaming a member needs the sprite
	/// renamed to match; every value is given explicitly.
	/// </summary>
	public enum IconType {
		NONE            = 0,
		BINDING_EMAIL	= 1,
		BINDING_FACEBOOK= 2,
		BINDING_QQ      = 3,
		BINDING_NORMAL  = 4,
		BINDING_SINA    = 5,
		BINDING_TWITTER = 6,
		BINDING_WECHAT  = 7,
		CARD_BRONZE     = 8,
		CARD_GOLD       = 9,
		CARD_NORMAL     = 10,
		CARD_PLATINUM   = 11,
		CARD_SILVER     = 12,
		EXTEND_BOX		= 13,
		EXTEND_FRIEND_SLOT= 14,
		EXTEND_TEAM_SLOT= 15,
		FRAME_DARK      = 16,
		FRAME_EARTH     = 17,
		FRAME_FIRE      = 18,
		FRAME_HOLY      = 19,
		FRAME_WATER     = 20,
		FRIEND_CONFIRM  = 21,
		FRIEND_LIST     = 22,
		FRIEND_SEARCH   = 23,
		FRIEND_RANKING  = 24,
		INVENTORY_EXTEND= 25,
		INVENTORY_NONE  = 26,
		INVENTORY_REMOVE= 27,
		INVENTORY_UNKNOWN=28,
		LUCKYDRAW		= 29,
		LUCKYDRAW_DIAMOND=30,
		LUCKYDRAW_FRIEND= 31,
		LUCKYDRAW_FRIEND_SINGLE = 32,
		LUCKYDRAW_FRIEND_MUILT  = 33,
		REWARD          = 34,
		REWARD_CARDS    = 35,
		REWARD_COIN     = 36,
		REWARD_DIAMOND  = 37,
		REWARD_EXTEND_BOX       = 38,
		REWARD_EXTEND_FRIEND_SLOT= 39,
		REWARD_FRIEND_POINT     = 40,
		REWARD_MISSION  = 41,
		REWARD_SHOP     = 42,
		REWARD_STAMINA  = 43,
		REWARD_TENCENT  = 44,
		SOCIAL_CHAT		= 45,
		STAMINA			= 46,
		DIAMOND			= 47,
		STORY_HOROSCOPE_01 = 48,
		STORY_HOROSCOPE_02 = 49,
		STORY_HOROSCOPE_03 = 50,
		STORY_HOROSCOPE_04 = 51,
		STORY_HOROSCOPE_05 = 52,
		STORY_HOROSCOPE_06 = 53,
		STORY_HOROSCOPE_07 = 54,
		STORY_HOROSCOPE_08 = 55,
		STORY_HOROSCOPE_09 = 56,
		STORY_HOROSCOPE_10 = 57,
		STORY_HOROSCOPE_11 = 58,
		STORY_HOROSCOPE_12 = 59,
		TENCENT_LUCKYDRAW = 60,
		MAGIC_DRAW = 61,
		CARD_NOT_SEEN = 62,
		MENU_REMOVE = 63,
		MENU_ADD = 64,
		MAGI = 65,
		MENU_ADDITIONAL_EVOLUTION_COUNT = 66,
		REWARD_TICKET_GACHA = 67,
		REWARD_TICKET_RUSH = 68,
		/// <summary>
		/// These MENU_ aliases share the values of REWARD_ members, so each is the same IconType as
		/// its REWARD_ counterpart and cannot be told apart from it.
		/// </summary>
		MENU_MONSTER_CARD = REWARD_CARDS,
		MENU_DIAMOND = REWARD_DIAMOND,
		MENU_FRIEND_POINTS = REWARD_FRIEND_POINT,
		MENU_ADDITIONAL_SLOT = REWARD_EXTEND_FRIEND_SLOT,
		MENU_ADDITIONAL_BAG = REWARD_EXTEND_BOX,
	}
	
	public GameObject iconObject;
	public tk2dSprite texture_Sprite;
	public GameObject isNew_GO;
	
	/// <summary>
	/// When a reward item is obtained, play spark animation
	/// </summary>
	public GameObject sparkAnimation_Prefab;
	
	/// <summary>
	/// Starts as REWARD until Init or the iconType setter stores another type.
	/// </summary>
	private IconType _iconType = IconType.REWARD;
	/// <summary>
	/// Set the is new.
	/// </summary>
	/// <value>
	/// The is new.
	/// </value>
	public bool isNew
	{
		set
		{
			// Only toggles the marker object; nothing else on the icon changes.
			isNew_GO.SetActive(value);
		}
	}
	
	public IconType iconType
	{
		set
		{
			_iconType = value;
			// Example: IconType.STAMINA asks for the sprite named STAMINA.
			texture_Sprite.SetSprite(value.ToString());
		}
		
	}
	
	/// <summary>
	/// Same as assigning iconType, so the sprite changes at once.
	/// </summary>
	public void Init(IconType iconType) {
		this.iconType = iconType;
	}
	
	public void playSparkAnimation(System.Action onComplete = null)
	{
	}

}
