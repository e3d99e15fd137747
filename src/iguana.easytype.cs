/// <summary>
/// Holds an activate callback, a deactivate callback and an integer priority, all set once by the
/// constructor.
/// </summary>
public class ChangeDropChanceObject
{
	public VoidDelegate activateDelegate;
	public VoidDelegate deactivateDelegate;
	public int priority;
	
	public ChangeDropChanceObject(VoidDelegate activateDelegate, VoidDelegate deactivateDelegate, int priority)
	{
		this.activateDelegate = activateDelegate;
		this.deactivateDelegate = deactivateDelegate;
		this.priority = priority;
	}
}
