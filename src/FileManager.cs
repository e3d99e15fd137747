/// The game's file helpers.
public static class FileManager
{
	public static bool Exists(string path)
	{
		return System.IO.File.Exists(path);
	}
}
