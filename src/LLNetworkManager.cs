/// Where the game's web services are: a setting, pointed at this machine's stand-ins.
public static class LLNetworkManager
{
	public static string misatorGameSubdomain = "localhost";
}
