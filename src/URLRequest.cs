/// <summary>
/// One download: where it was asked from and where it was to be written.
/// </summary>
public class URLRequest {
	public string url;
	public string path;

	public URLRequest(string url, string path) {
		this.url = url;
		this.path = path;
	}

	public override string ToString() {
		return url;
	}
}
