// Stand-in for the patch server: serves the patch list and the bundle files from a folder, with no network.
using System;
using System.IO;

public static class PatchServer {
	/// <summary>The folder served (setting: PATCH_SERVER_FOLDER; by default PatchServer in the temp folder).
	/// It holds the patch list (its name + ".json": {"items":[{"name":..,"hash":..}]}) and the files it names.</summary>
	public static string folder = Environment.GetEnvironmentVariable("PATCH_SERVER_FOLDER")
		?? Path.Combine(Path.GetTempPath(), "PatchServer");

	/// <summary>Its address: the folder as a file:// URL, which the game's downloader reads.</summary>
	public static string url { get { return new Uri(Path.GetFullPath(folder) + Path.DirectorySeparatorChar).AbsoluteUri; } }
}
