/// <summary>
/// The scenes the game's screens go to, by the names they use.
/// </summary>
public static class SceneName {
	public const string General_GameStart = Core.Config.SceneName.BOOTLOADER;
}
