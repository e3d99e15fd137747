using System;

/// <summary>
/// The notice that the box is full and can only be extended.
/// </summary>
public static class OutOfGameBox {
	/// <summary>
	/// Extend goes to the shop's box extension (then onExtend, if any); Back runs backAction.
	/// </summary>
	public static void NotifyInventoryOutOfSpaceAndNeedToExtend(Action backAction, Action onExtend) {
		DialogBuilder db = new DialogBuilder("Box", "Your card box is full. Extend it in the shop to make room.");
		db.AddButton("Extend", () => {
			StateManager.ChangeScene(SceneName.Shop, new Shop_View.ViewData { tab = Shop_View.Tab.GemShop });
			if (onExtend != null)
				onExtend();
		});
		db.AddButton("Back", backAction);
		db.Show();
	}
}
