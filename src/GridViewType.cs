/// <summary>
/// Which kind of list an icon is made for.
/// </summary>
public enum GridViewType {
	NONE,
	GRIDVIEW
}
