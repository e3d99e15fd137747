/// <summary>
/// Reads JSON text into the game's data classes (their public fields).
/// </summary>
public static class JSON {
	public static T Parse<T>(string json) {
		return LitJson.JsonMapper.ToObject<T>(json);
	}
}
