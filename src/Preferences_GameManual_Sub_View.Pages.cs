using UnityEngine;
using I2.Loc;

/// <summary>
/// The manual's pages: a row for each, labelled with its title term, in the manual's order.
/// </summary>
public partial class Preferences_GameManual_Sub_View
{
	const string _PAGE_TITLE = "Game manual";

	static readonly int[] _pages = {
		8, 10, 15, 16, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65,
		67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 97, 98, 99, 100, 101, 102, 103, 104,
		105, 106, 107, 108, 109
	};

	protected override void Awake()
	{
		listItem_Prefab = (GameObject)Resources.Load("ScrollMenuOptionPreferenceMenu");
		foreach (int page in _pages)
			storedItemList.Add(new ScrollMenuOptionPreferenceMenu.Content(ScriptLocalization.Get("A_" + page), storedItemList.Count, page));
	}
}
