/// <summary>
/// Where prefabs are placed.
/// </summary>
public static class PrefabManager {
	/// <summary>
	/// The z distance of dialogs from the camera.
	/// </summary>
	public const float CONST_DISTANCE = -10f;
}
