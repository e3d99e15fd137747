using UnityEngine;

/// The layer the menus are put on: the footer, one FooterButton a section, shown under the
/// world map and the section views (not on the landing, nor on a view that blocks the footer).
public class MenuLayer : MonoBehaviour {
	public FooterButton inventoryBtn;
	public FooterButton teamBtn;
	public FooterButton worldMapBtn;
	public FooterButton shopBtn;
	public FooterButton socialBtn;
	public FooterButton preferenceBtn;

	FooterButton[] _footer;

	void Awake() {
		inventoryBtn.identifier = FooterButton.Identifier.INVENTORY;
		teamBtn.identifier = FooterButton.Identifier.TEAM;
		worldMapBtn.identifier = FooterButton.Identifier.WORLDMAP;
		shopBtn.identifier = FooterButton.Identifier.SHOP;
		socialBtn.identifier = FooterButton.Identifier.SOCIAL;
		preferenceBtn.identifier = FooterButton.Identifier.PREFERENCE;
		_footer = new FooterButton[] { inventoryBtn, teamBtn, worldMapBtn, shopBtn, socialBtn, preferenceBtn };
	}

	void Update() {
		View view = ViewController.currentView;
		bool shown = view != null && view.viewIdentifier != ViewIndex.LANDING_START && !view.blockFooter;
		foreach (FooterButton button in _footer)
			button.gameObject.SetActive(shown && _HasView(button.firstView));
	}

	/// <summary>
	/// A section keeps its button hidden while its first view has no prefab.
	/// </summary>
	static bool _HasView(ViewIndex vi) {
		GameObject prefab = Resources.Load<GameObject>("Views/Prefabs/" + vi.FilePath());
		return prefab != null && prefab.GetComponent<View>() != null;
	}
}
