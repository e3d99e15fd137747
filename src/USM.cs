/// <summary>
/// The lottery screen.
/// </summary>
public class USM {
	static USM _instance;

	public static USM _ins() {
		if (_instance == null)
			_instance = new USM();
		return _instance;
	}

	/// <summary>
	/// Leaves the lottery. Nothing in the build opens it, so there is nothing to leave.
	/// </summary>
	public void exit() {
	}
}
