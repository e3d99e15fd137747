using UnityEngine;

/// <summary>
/// The other half of MenuIcon: making an icon from the shared prefab.
/// </summary>
public partial class MenuIcon {
	/// <summary>
	/// Makes a menu icon of the type under parent.
	/// </summary>
	public static MenuIcon Create(GridViewType gridViewType, IconType iconType, GameObject parent) {
		GameObject menuIcon_GO = (GameObject)Instantiate(Core.instance.importGlobalPrefab.MenuIcon);
		menuIcon_GO.transform.parent = parent.transform;
		menuIcon_GO.transform.localPosition = Vector3.zero;
		menuIcon_GO.transform.localScale = Vector3.one;

		MenuIcon menuIcon = menuIcon_GO.GetComponent<MenuIcon>();
		menuIcon.Init(iconType);
		return menuIcon;
	}

	/// <summary>
	/// Makes a menu icon of the type under parent, standing for the reward's master.
	/// </summary>
	public static MenuIcon Create(GridViewType gridViewType, IconType iconType, GameObject parent, Reward.Master master) {
		MenuIcon menuIcon = Create(gridViewType, iconType, parent);
		menuIcon.userData = master;
		return menuIcon;
	}

	/// <summary>
	/// What a tap on the icon does, when released.
	/// </summary>
	public System.Action onTouchUp;

	void Awake() {
		_OnTapActions.Add(() => {
			if (onTouchUp != null)
				onTouchUp();
		});
	}

	/// <summary>
	/// Gets the card's image ready before the icon is shown.
	/// </summary>
	public void FillImage(Card card) {
		ResourcesManager.TextureLoader.Preload(card.monsterId);
	}

	/// <summary>
	/// Makes the icon grow to scale and back, over and over, speed times a second.
	/// </summary>
	public void SetScaleChange_Custom(float speed, float scale) {
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one * scale, "time", 1f / speed, "looptype", iTween.LoopType.pingPong));
	}
}
