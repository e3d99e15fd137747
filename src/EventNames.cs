/// <summary>
/// Event types posted through Loom.Post.
/// </summary>
public class EventNames {
	/// <summary>
	/// Posted when a view switch has finished; the argument is the view's ViewIndex.
	/// </summary>
	public class OnSwitchView {
	}
}
