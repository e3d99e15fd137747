using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Upgrade screen with five sacrifice slots and a dialog that overlays the info clip.
/// </summary>
public class Inventory_Upgrade_View : View
{
	public GameObject		clipRoot;
	public GameObject		dialogRoot;
	public UpgradeInformation_Prefab		infoClip;
	public PowerUpMenu_Prefab		uiDialog;

	// Slots
	public TapButton		slot1;
	public TapButton		slot2;
	public TapButton		slot3;
	public TapButton		slot4;
	public TapButton		slot5;
	
	private bool			_haveSacrifice;
	/// <summary>
	/// Starts true, so the first entry treats upgrades as still needing to be processed.
	/// </summary>
	private bool			_upgradeDirty = true; // Have accepted upgrades & has to be processed

	/// <summary>
	/// Opened with a card (object0), the upgrade starts on it with no card to feed yet. Left picks
	/// the card, a slot the cards to feed it, right upgrades.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		if (data != null && data.object0 is Card)
		{
			Managers.LobbyScene = new GameStateEx(null, null);
			Managers.LobbyScene.selectedCard = (Card)data.object0;
		}
		haveBackButton = haveLeftButton = haveRightButton = true;
		_leftBtnName = "Card";
		_rightBtnName = "Upgrade";
		foreach (TapButton slot in new[] { slot1, slot2, slot3, slot4, slot5 })
			slot.onClick = btn => ViewController.SwitchView(ViewIndex.INVENTORY_UPGRADE_SELECTION_MULTI_VIEW);
	}
	
	/// <summary>
	/// What feeding the picked cards costs: a coin an exp point they give.
	/// </summary>
	private void SetupUpgradeDialog()
	{
		int cost = 0;
		foreach (Card sacrifice in Managers.LobbyScene.selectedAssistCards)
			cost += sacrifice.mergeExp;
		uiDialog.cost_TC.text = cost + " / " + ServerCom.user.coin;
	}


	public override void SetupTitleBar()
	{
		_titleName = "Upgrade";
		base.SetupTitleBar();
	}

	#region Cutom Event
	
	/// <summary>
	/// The forecast of the card with the cards picked to feed it.
	/// </summary>
	public override void WillEnter()
	{
		base.WillEnter();
		List<Card> sacrifices = Managers.LobbyScene.selectedAssistCards;
		_haveSacrifice = sacrifices.Count > 0;
		infoClip.Setup(Managers.LobbyScene.selectedCard, sacrifices.ToArray());
		infoClip.slotNewCount_TC.text = sacrifices.Count.ToString();
		SetupUpgradeDialog();
	}
	
	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
	}

	public override void BackPressed()
	{
		base.BackPressed();
	}

	public override void LeftPressed()
	{
		ViewController.SwitchView(ViewIndex.INVENTORY_UPGRADE_SELECTION_SINGLE_VIEW);
	}

	public override void RightPressed()
	{
		if (_haveSacrifice)
			_PromptRarityDialog();
	}


	#endregion
	
	/// <summary>
	/// A rare card (gold or better) is fed only once the player confirms it.
	/// </summary>
	private void _PromptRarityDialog()
	{
		if (!Managers.LobbyScene.selectedAssistCards.Exists(card => card.rare >= Monster.RareType.GOLD))
		{
			_UpgradeMonster();
			return;
		}
		DialogBuilder db = new DialogBuilder("Upgrade", "A rare card is among the cards to feed. Feed it?");
		db.AddButton("Feed", _UpgradeMonster);
		db.AddButton("Cancel");
		db.Show();
	}
	
	
	/// <summary>
	/// The server feeds the picks to the card; the result shows the card before and after.
	/// </summary>
	private void _UpgradeMonster()
	{
		Card before = Managers.LobbyScene.selectedCard;
		StartCoroutine(BackendEx.MergeCards(before, Managers.LobbyScene.selectedAssistCards, result => {
			if (result == null)
				return;
			Card after = ServerCom.user.inventory.cards[before.cardId];
			Managers.LobbyScene.selectedCard = after;
			Managers.LobbyScene.selectedAssistCards.Clear();
			ViewController.SwitchView(ViewIndex.INVENTORY_UPGRADE_ANIM, new View.ViewData(before, after, (int)result["exp"]));
		}));
	}

	
	#region Tutorial
	
	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
	#endregion
	
	public override void WillExit()
	{
		base.WillExit();
	}
} // End Class
