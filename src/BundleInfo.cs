/// <summary>
/// A bundle the game holds: its name and the hash of the version held.
/// </summary>
public class BundleInfo {
	public string Name { get; private set; }
	public string Hash { get; private set; }

	public BundleInfo(string name, string hash) {
		Name = name;
		Hash = hash;
	}
}
