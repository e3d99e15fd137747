// Stand-in for the Google Analytics plugin (GoogleAnalyticsV3): keeps the tracker, sends nothing.
public class GoogleAnalyticsV3 {
	private static GoogleAnalyticsV3 _instance;
	private string _tracker;

	public static GoogleAnalyticsV3 getInstance() {
		if (_instance == null)
			_instance = new GoogleAnalyticsV3();
		return _instance;
	}

	public string getTracker() {
		return _tracker;
	}

	public void setDefaultTracker(string trackingCode) {
		_tracker = trackingCode;
	}

	public void setDomainNameForLocalTracker(string domain) {
	}
}
