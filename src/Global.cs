using System.Globalization;

/// <summary>
/// Values the game's screens share: the player whose monster profile is being opened, and the
/// device location's country code.
/// </summary>
public static class Global
{
	public static string gTempOpenIDForMonsterProfile;
	public static int gTempIDForMonsterProfile;

	public static string GAME_LANGUAGE_CODE_BASED_ON_LOCATION_DEVICE
	{
		get { return RegionInfo.CurrentRegion.TwoLetterISORegionName; }
	}
}
