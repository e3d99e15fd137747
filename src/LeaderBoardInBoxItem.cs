/*
 * A row of the inbox list, drawn by _Init from its Content. A header content shows the claim
 * balance, the claim-all button and the no-gift label; a gift content shows the sender, amount,
 * time label and main icon. Collect on a gift row opens the sender's ranking profile, while
 * claim-all hands the header's data to the parent LeaderBoardInBox as a tapped item. The header
 * asks the parent inbox whether everything is collected to choose between the claim-all button and
 * the no-gift label.
 */
using System.Collections.Generic;
using UnityEngine;
using ViewData = View.ViewData;

public class LeaderBoardInBoxItem : ScrollMenuOption
{
	public class Content
	{
		public LeaderBoardInBoxData user;
		
		public bool isHeader;
		
		public int collectDayRemain;
		
		public Content(int giftRemain, int collectDayRemain)
		{
			this.isHeader = true;
			this.collectDayRemain = collectDayRemain;
		}
		
		/// <summary>
		/// isHeader stays false, so this marks a gift row.
		/// </summary>
		public Content(LeaderBoardInBoxData user)
		{
			this.user = user;
		}
	}

	public GameObject headerLayer;

	public GameObject layer1;

	public TextMesh label_noGift;

	public SingleButton_Prefab btn_collect;

	public TextMesh label_sentNum;

	public TextMesh label_timeLeft;

	public TextContent label_userName;

	public tk2dSprite mainIcon;

	public tk2dSprite platformIcon;

	public tk2dSpriteCollectionData[] tk2dIconCollectionData;

	private bool hasUserProfile;

	public TextMesh label_giftCollectRemind;

	public TextMesh label_giftRemain;

	public MenuIcon menuIcon_switch;

	public SingleButton_Prefab btn_allCollect;

	public LeaderBoardInBoxItem.Content content;

	private static Dictionary<string, int> _stringToIntTable;

	static LeaderBoardInBoxItem()
	{
		Dictionary<string, int> dictionary = new Dictionary<string, int>();
		dictionary.Add("E", -2);
		dictionary.Add("F", -1);
		dictionary.Add("W", 0);
		dictionary.Add("NW", 1);
		dictionary.Add("N", 2);
		dictionary.Add("NE", 3);
		dictionary.Add("U", 4);
		dictionary.Add("D", 5);
		dictionary.Add("L", 17);
		dictionary.Add("SE", 7);
		dictionary.Add("S", 8);
		dictionary.Add("SW", 9);
		LeaderBoardInBoxItem._stringToIntTable = dictionary;
	}

	public LeaderBoardInBoxItem()
	{
	}

	public void ForceInit()
	{
		this._Init();
	}

	/// <summary>
	/// Does nothing unless the icon, the shared character texture and hasUserProfile are all
	/// present. The id picks collection id / 150 and sprite id % 150, so id 312 gives collection 2
	/// and sprite 12. An id whose quotient exceeds the array throws. The collection is stored on
	/// the user even when keepRatio shows the texture instead.
	/// </summary>
	public void SetMainIcon(int mainIconId, bool keepRatio = true)
	{
		Texture2D texture = LeaderBoardInBoxDataManager.instance._characterTexture2D;
		if (this.mainIcon != null)
		{
			if (texture != null && this.hasUserProfile)
			{
				tk2dSpriteCollectionData collectionData = this.tk2dIconCollectionData[mainIconId / 150];
				int spriteId = mainIconId % 150;
				this.content.user.profileCollectionData = collectionData;
				if (keepRatio)
				{
					SpriteUtility.SetTk2dSpriteKeepRatio(texture, this.mainIcon);
					return;
				}
				SpriteUtility.SetTk2dSprite(spriteId, this.mainIcon, this.content.user.profileCollectionData);
			}
		}
	}

	protected override void _Init()
	{
		if (!this.content.isHeader)
		{
			this.label_userName.Text = this.content.user.userName;
			// The count is joined to the localized text with no space between them.
			this.label_sentNum.text = this.content.user.sendNum + GameRes.getPublicString("InBox_info_SentNum");
			this.label_timeLeft.text = this.content.user.timeLeft;
			this.btn_collect.onUpTap = delegate(GameObject gameObject, int touchId)
			{
				this.OnTapClaim();
			};
			this.headerLayer.SetActive(this.content.isHeader);
			this.layer1.SetActive(!this.content.isHeader);
			this.Select(false);
			base.gameObject.SetActive(true);
			this.SetMainIcon(this.content.user.mainIconId, true);
			this.SetBindingPlatformIcon();
		}
		else
		{
			this.layer1.SetActive(false);
			this.headerLayer.SetActive(true);
			this.label_noGift.text = GameRes.getPublicString("InBox_info_NoGift");
			base.gameObject.SetActive(true);

			// collectDayRemain is placed between fixed markup strings.
			this.label_giftRemain.text = "_jp_sent#$0343$\n" +  this.content.collectDayRemain + " #$03B2#$\n" + "_jp_sent#$03B3$\n";
			this.label_giftCollectRemind.text = GameRes.GetPublicString("bonus_gift_collect");
			this.btn_allCollect.transform.GetChild(0).GetComponent<TextContent>().Text = GameRes.GetPublicString("bonus_gift_quick_all");
			this.btn_allCollect.onUpTap = delegate(GameObject gameObject, int touchId)
			{
				this.OnTapClaimAll();
			};
			// Unlike the buttons, which use =, += adds one more handler on every _Init of this
			// header.
			this.menuIcon_switch.onTouchUp += delegate
			{
				this.OnTapSwitchIcon();
			};
		}
		if (this.content.isHeader)
		{
			this.CheckGiftRemain();
		}
	}

	private void CheckGiftRemain()
	{
		// Expects the item to be a direct child of a LeaderBoardInBox; otherwise inbox is null
		// and this throws.
		LeaderBoardInBox inbox = base.transform.parent.GetComponent<LeaderBoardInBox>();

		// When everything is collected, claim-all is hidden and the no-gift label appears only if
		// the inbox set showNoGiftLabel.
		if (inbox.isAllCollected)
		{
			this.btn_allCollect.gameObject.SetActive(false);
			this.label_noGift.gameObject.SetActive(inbox.showNoGiftLabel);
		}
		else
		{
			this.btn_allCollect.gameObject.SetActive(true);
			this.label_noGift.gameObject.SetActive(false);
		}
	}

	private void SetBindingPlatformIcon()
	{
	}

	private void OnTapClaim()
	{
		// Fades in the profile screen for this sender's name and main icon after 0.2 seconds.
		TransitionCanvasFade.FadeOutLoad<View_RankingMonsterProfile>(Constant.scenes_monsterProfile, ViewData.ShowD(MonsterInfoData.M_MODE.RANKING, null, 0, this.content.user.userName, string.Empty, null, string.Empty, string.Empty, null, this.content.user.mainIconId, 0, 0, string.Empty), 0.2f, false);
	}

	public void OnTapClaimAll()
	{
		LeaderBoardInBox inbox = base.transform.parent.GetComponent<LeaderBoardInBox>();
		// Passes the header content itself, so the inbox receives data with isHeader set.
		inbox._OnItemTapped(this.getData(), this);
	}

	public void OnTapSwitchIcon()
	{
		this.platformIcon.gameObject.SetActive(!this.platformIcon.gameObject.activeSelf);
	}
}
