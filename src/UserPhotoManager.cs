/// <summary>
/// The player's photo: the picture of the platform profile the player signs in with.
/// </summary>
public static class UserPhotoManager
{
	public static string photoUrl = "";

	/// <summary>
	/// Fetches the photo again, as after the player's accounts change.
	/// </summary>
	public static void UpdateUserPhoto()
	{
		TencentPlatformAPI.GetTencentProfile(profile => photoUrl = profile.profileUrl);
	}
}
