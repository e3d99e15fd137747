/*
 * Shows a card or a user with a list of actions through one shared instance that the static Prompt
 * calls use. Each Prompt overload wraps a single option in a one-item list or adds the default
 * exit title, then hands off to _Prompt. _Prompt sets the user, then the card, stores the options
 * and exit title, clears the prompt block and calls _UpdatePromptPosition. Assigning _user or
 * _card fills the matching overlay and flips _isUser and _isCard, so the last one assigned decides
 * the flags. BackPressed hides the game object and clears PromptBG's setting-mode flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class CardOptions_View : MonoBehaviour
{
	/// <summary>
	/// One entry in the options list: its title, the action to run, and a dismiss flag that is true
	/// unless given.
	/// </summary>
	public class Option
	{
		public Action action;
		public string title;
		public bool dismiss;
		
		public Option(string title, Action action, bool dismiss = true)
		{
			this.title = title;
			this.action = action;
			this.dismiss = dismiss;
		}
	}
	
	/// <summary>
	/// Every static Prompt overload calls through this instance.
	/// </summary>
	private static CardOptions_View _instance = null;
	/// <summary>
	/// Cleared on each _Prompt call.
	/// </summary>
	private bool _promptBlock = false;
	
	public tk2dSprite background_Sprite;
	
	public GameObject contentContainer_GO;
	public GameObject cardInfoContainer_GO;
	public GameObject userInfoContainer_GO;
	public GameObject optionsContainer_GO;

	public Transform cardIconContainer_T;

	public float cardOptionPadding;

	public Overlay_CardOptions_BasicInfo overlay_CardOptions_BasicInfo;
	public Overlay_CardOptions_UserInfo overlay_CardOptions_UserInfo;
	
#region card data to be displayed
	private bool _isUser = false;
	private bool _isCard = false;
	private GridViewDataCardIcon _cardIcon = null;
	private List<Option> _options;
	private string _exitTitle;

	/// <summary>
	/// Write-only: assigning a user clears backToSettingMode, fills the user overlay, sets _isUser
	/// and clears _isCard.
	/// </summary>
	private BaseUser _user
	{
		set
		{
			backToSettingMode = false;
			_isUser = true;
			_isCard = !_isUser;
			overlay_CardOptions_UserInfo.SetCard (value);
		}
	}
	
	/// <summary>
	/// Write-only: assigning a card builds its icon under cardIconContainer_T at local z -1 and
	/// unit scale, fills the basic info overlay and sets _isCard.
	/// </summary>
	private Card _card
	{
		set
		{
			backToSettingMode = false;
			// Helper cards use their own prefab; a new icon is made on every assignment, in
			// place of the previous one.
			if (_cardIcon != null)
				Destroy(_cardIcon.gameObject);
			_cardIcon = (GridViewDataCardIcon)Instantiate(value.isHelperCard ? GameDataController.helperCardItemPrefab : GameDataController.cardItemPrefab);
			_cardIcon.transform.parent = cardIconContainer_T;
			_cardIcon.transform.localPosition = new Vector3(0f, 0f, -1f);
			_cardIcon.transform.localScale = new Vector3(1f, 1f, 1f);

			DataCardIcon data = new DataCardIcon(value);
			data.isOptionCard = true;
			// The option card's adapter holds just this one card, shown as an
			// Overlay_GamePlay_TeamCardInfo_View.
			data.optionCardAdapter = new ListViewAdapter(new List<object>(1){value} , typeof(Overlay_GamePlay_TeamCardInfo_View));
			_cardIcon.Init(data);
			overlay_CardOptions_BasicInfo.SetCard (value);
			
			_isUser = false;
			_isCard = !_isUser;
		}
	}
#endregion
	
	public void Start()
	{
		height = contentContainer_GO.transform.localScale.y;
	}

	/// <summary>
	/// Overloads without an exit title use the default one; a single option is wrapped in a
	/// one-item list.
	/// </summary>
	public static void Prompt(BaseUser user, Card card, Option option)
	{
		List<Option> options = new List<Option>();
		options.Add(option);
		_instance._Prompt(user, card, options, "出撃");
	}

	public static void Prompt(BaseUser user, Card card, Option option, string exitTitle)
	{
		List<Option> options = new List<Option>();
		options.Add(option);
		_instance._Prompt(user, card, options, exitTitle);
	}
	
	public static void Prompt(BaseUser user, Card card, List<Option> options, string exitTitle)
	{
		_instance._Prompt(user, card, options, exitTitle);
	}
	
	public static void Prompt(BaseUser user, Card card, List<Option> options)
	{
		_instance._Prompt(user, card, options, "出撃");
	}

	/// <summary>
	/// The user is set before the card, so the card setter runs last and leaves _isCard true and
	/// _isUser false.
	/// </summary>
	private void _Prompt(BaseUser user, Card card, List<Option> options, string exitTitle)
	{
		_user = user;
		_card = card;
		_options = options;
		_exitTitle = exitTitle;
		_promptBlock = false;

		_UpdatePromptPosition();
	}

	/// <summary>
	/// Only hides the panel; the card icon stays until the next card assignment destroys it.
	/// </summary>
	private void _Dismiss()
	{
		gameObject.SetActive(false);
	}

	public void BackPressed()
	{
		_Dismiss();
		
		PromptBG.backToSettingMode = false;
	}
	
	public void SetupTutorial()
	{
	}

	void _CleanUpToturial()
	{
	}
}
