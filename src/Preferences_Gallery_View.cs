/*
 * A grid of card pictures to pick from. The adapter comes in through the view data. _RefreshList
 * rebuilds it from backed-up decks: the main photo card, the leader of each other deck that
 * findDeck still returns, and each other photo card in the selected deck. Tapping an icon opens
 * the card overlay with a picture-preview option. The scroll x is kept in a static field between
 * visits.
 */
using UnityEngine;
using System.Collections.Generic;

public class Preferences_Gallery_View : GridView
{
	private ListViewAdapter adapter;
	
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		// _viewData.objects must be a ListViewAdapter; the title bar later reads its Count.
		adapter = (ListViewAdapter)_viewData.objects;
		gridDisplay.adapter = adapter;
		gridItem_Prefab = Core.instance.importGlobalPrefab.GridViewGalleryItem;
	}
	
	public override void SetupTitleBar()
	{
		base.SetupTitleBar();
		
		// Shows the deck count over the adapter's item count, for example 3 /7.
		titleDialog_CO.SetHorizontalComponent(AppModel.instance.decks.Length + " /" + adapter.Count,
											  new List<ScrollPagination.Arrows>() {}, 
											  "TitleBar/Icon_Photo");
	}
	
	public override void WillEnter()
	{
		base.WillEnter();
		// A value of 0 counts as nothing stored, so the grid starts at the top.
		if(_storedPosition == 0)
		{
			gridDisplay.ScrollTo(ScrollMenu.ScrollPosition.TOP);
		}
		else
		{
			gridDisplay.SetPositionOfStart(_storedPosition);
		}
	}
	
	private void _SetupIcon(DataCardIcon data, GridViewDataCardIcon prefab)
	{
	}
	
	public override void OnItemTapped(object data, GridOption gridOption)
	{
		DataCardIcon cardIcon = data as DataCardIcon;
		if(cardIcon != null)
		{
			Card pickedCard = cardIcon.ToCard();
			ViewController.instance.PushView(ViewController.OVERLAY_CARD, new View.ViewData(object0: this, 
																							 object1: pickedCard, 
																							 object2: new CardOptions_View.Option(Roget.GetText(Roget.Text.PICTURE_PREVIEW), delegate {
																								// The preview builds its card from the icon when it
																								// is picked.
																								Preferences_PictrueBinding_View.BLOW.show(cardIcon.ToCard());
																							}, true)));
		}
	}
	
	public override void BackPressed()
	{
		base.BackPressed ();
	}
	
	public override void OnExitDidFinish()
	{
		base.OnExitDidFinish();
		
		_storedPosition = gridDisplay.slug.position.x;
	}

	protected override void _RefreshList()
	{
		List<DataCardIcon> list = new List<DataCardIcon>();

		int mainPhotoKey 		= AccountManager.GetUid();
		Deck[] decksBackup 	= AtSys.bakDecks();
		
		// The first entry is the photo card keyed by the player's uid, or the selected backup
		// deck's leader if none is found.
		list.Add(new DataCardIcon(CardMaster.FromData((AtSys.findPhotoCard(mainPhotoKey) ?? decksBackup[GameDataController.selectedDeckIndex].leader).cardData)));

		foreach(Deck d in decksBackup)
		{
			// Skips the current deck and decks that AtSys.findDeck does not return.
			if(d.key != GameDataController.currentDeck.key && AtSys.findDeck(d.key, true) != null)
			{
				// A deck with no leader shows the selected deck's leader instead.
				list.Add(new DataCardIcon(CardMaster.FromData((d.leader ?? decksBackup[GameDataController.selectedDeckIndex].leader).cardData)));
			}
		}
		foreach(UserCardPhoto p in decksBackup[GameDataController.selectedDeckIndex].userCardsPhotos)
		{
			// The main photo is skipped because it is already first, and photos that findPhotoCard
			// can't find are left out.
			if(p.key != mainPhotoKey && AtSys.findPhotoCard(p.key) != null)
			{
				list.Add(new DataCardIcon(CardMaster.FromData(p.card.cardData)));
			}
		}
		adapter.SetData(list);
		
		base._RefreshList();
	}
}
