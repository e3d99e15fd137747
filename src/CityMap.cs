/// <summary>
/// The scrolling city map.
/// </summary>
public static class CityMap {
	/// <summary>
	/// Scrolls the map to its top. The build has no map view to scroll.
	/// </summary>
	public static void GoTop() {
	}

	/// <summary>
	/// Scrolls the map's container to its top; false when the container is not the map's, as in
	/// this build, which has no map view.
	/// </summary>
	public static bool ForceTop(UnityEngine.GameObject container) {
		return false;
	}
}
