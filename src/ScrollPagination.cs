/// <summary>
/// Paging through a scroll list.
/// </summary>
public static class ScrollPagination
{
	/// <summary>
	/// The paging arrows a title may show.
	/// </summary>
	public enum Arrows
	{
	}
}
