using System.Collections.Generic;

/// <summary>
/// The helpers on offer: the player's friends with their helper cards.
/// </summary>
public class HelperController {
	public static readonly HelperController Instance = new HelperController();

	List<Helper> _helpers;

	/// <summary>
	/// The friends as the server last sent them, or as they were when DisableGSFromServer was
	/// called.
	/// </summary>
	public List<Helper> helpers {
		get { return _helpers ?? ServerCom.user.friends; }
	}

	/// <summary>
	/// Keeps the helpers as they are now: server updates during the pick do not change them.
	/// </summary>
	public void DisableGSFromServer() {
		_helpers = new List<Helper>(ServerCom.user.friends);
	}
}
