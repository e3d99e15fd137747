/*
 * Lists the six manual chapters and opens the manual scroll-message overlay for the one tapped.
 * Awake builds the rows from a fixed chapter list. OnItemTapped tracks a page tag for the tapped
 * index, pushes the same overlay in every case, and stores the scroll x. Setup passes that x to
 * InitList.
 */
using UnityEngine;

public class Preferences_GameManual_View : ListView 
{
	private static float _storedPosition = 0; // @hack: Keeps track of scroll position without the need of a global persistent object.
	public static void ResetStoredPosition()
	{
		_storedPosition = 0;
	}
	
	/// <summary>
	/// A row for each chapter of the manual.
	/// </summary>
	protected override void Awake()
	{
		listItem_Prefab = (GameObject)Resources.Load("ScrollMenuOptionPreferenceMenu");
		// Each row gets the row count so far as its index (0 to 5 if the list starts empty) and
		// its chapter name as data; OnItemTapped switches on that index.
		foreach (string chapter in new string[] { "Basic screens", "Team building", "Adventure mode", "Glossary", "Summon mode", "Symbols" })
			storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content(chapter, storedItemList.Count, chapter));
	}

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		InitList(_storedPosition, "Game manual");
	}
	
	public override void BackPressed()
	{
		base.BackPressed();
	}

	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		// Every index pushes the same overlay, and only the tracking tag differs: page 1 for index
		// 0 through page 6 for index 5. Any other index does nothing but still stores the scroll
		// position.
		switch(((ScrollMenuOptionPreferenceMenu)listOption).index)
		{
			case 0://ゲームの基本画面
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page1);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
			
			case 1://デッキ編成の要素
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page2);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
			
			case 2://冒険モードについての説明
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page3);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
			
			case 3:// 用語一覧
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page4);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
			
			case 4://に行く→召喚モードの説明
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page5);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
			
			case 5://よく見る記号の意味一覧
				Tracking.Tag.ViewTracking.TrackPath(Tracking.Tag.page.manual_Page6);
				ViewController.instance.PushView(ViewController.OVERLAY_SCROLLMESSAGE_MANUAL);
				break;
		}

		// Saved on each tap rather than on exit, so the stored position is the one at the last
		// tap.
		_storedPosition = scrollView.slug.position.x;
	}
}
