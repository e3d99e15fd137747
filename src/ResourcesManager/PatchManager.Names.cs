namespace ResourcesManager
{
public partial class PatchManager {
	/// <summary>
	/// A bundle's name as shown in the progress: without its folder and extension.
	/// </summary>
	private static string cutName(string name) {
		return System.IO.Path.GetFileNameWithoutExtension(name);
	}
}
}
