/// <summary>
/// The social platforms a player's account can be bound to, by their id (0: none).
/// </summary>
public static class SocialPlatform
{
	public static readonly string[] named_ids = { null, "QQ", "WeChat", "email" };

	/// <summary>
	/// The sprite of the platform's binding icon; "" for no platform.
	/// </summary>
	public static string AccessPlatform(int platformId)
	{
		if (platformId <= 0 || platformId >= named_ids.Length)
			return "";
		return "BINDING_" + named_ids[platformId].ToUpperInvariant();
	}
}
