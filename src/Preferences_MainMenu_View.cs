using UnityEngine;

/// <summary>
/// The preferences' first view (the footer's PREFERENCE): a row for each preference view, which a
/// tap opens.
/// </summary>
public class Preferences_MainMenu_View : ListView
{
	static readonly string[] _labels = {
		"Change name", "Bind e-mail account", "Gallery", "Game manual", "Game centre", "Contact us", "Support", "Credits"
	};
	static readonly ViewIndex[] _views = {
		ViewIndex.PREFERENCES_CHANGE_NAME, ViewIndex.PREFERENCES_EMAIL_BINDING, ViewIndex.PREFERENCES_GALLERY,
		ViewIndex.PREFERENCES_GAME_MANUAL, ViewIndex.PREFERENCES_GAMECENTER, ViewIndex.PREFERENCES_CONTACT,
		ViewIndex.PREFERENCES_CONTACT_CONTENT, ViewIndex.PREFERENCES_CREDITS
	};

	protected override void Awake()
	{
		listItem_Prefab = (GameObject)Resources.Load("ScrollMenuOptionPreferenceMenu");
		for (int i = 0; i < _views.Length; i++)
			storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content(_labels[i], i, _views[i]));
	}

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		InitList(0, "Preferences");
	}

	/// <summary>
	/// The gallery is handed the adapter it fills with the pictures; the support page, the
	/// helpdesk's address.
	/// </summary>
	public override void OnItemTapped(object data, ScrollMenuOption listOption)
	{
		ViewIndex view = (ViewIndex)listOption.data;
		if (view == ViewIndex.PREFERENCES_GALLERY)
			ViewController.instance.PushView(view, new View.ViewData { objects = new ListViewAdapter() });
		else if (view == ViewIndex.PREFERENCES_CONTACT_CONTENT)
			ViewController.instance.PushView(view, new View.ViewData {
				title = ((ScrollMenuOptionPreferenceMenu)listOption).label.text, subtitle2 = Core.Config.helpdeskMail });
		else
			ViewController.instance.PushView(view);
	}
}
