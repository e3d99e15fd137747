/// <summary>
/// What the shop's view (SHOP_MENU) is opened with: the tab to show.
/// </summary>
public static class Shop_View {
	public enum Tab {
		GemShop
	}

	public class ViewData : View.ViewData {
		public Tab tab;
	}
}
