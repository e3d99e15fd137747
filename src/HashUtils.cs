using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// File hashes as lowercase hex strings.
/// </summary>
public static class HashUtils {
	static string _Md5(string path) {
		using (var md5 = MD5.Create())
		using (var stream = File.OpenRead(path)) {
			var sb = new StringBuilder();
			foreach (var b in md5.ComputeHash(stream))
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}
	}

	/// <summary>
	/// Whether the file exists and its MD5 is the expected one.
	/// </summary>
	public static bool haveSameMd5ByExpected(string path, string expected) {
		return File.Exists(path) && _Md5(path) == expected;
	}
}
