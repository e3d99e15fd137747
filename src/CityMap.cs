/// <summary>
/// The scrolling city map.
/// </summary>
public static class CityMap {
	/// <summary>
	/// Scrolls the map to its top. The build has no map view to scroll.
	/// </summary>
	public static void GoTop() {
	}
}
