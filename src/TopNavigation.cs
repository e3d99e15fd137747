/// <summary>
/// The tab bar at the top of some screens.
/// </summary>
public static class TopNavigation
{
    /// <summary>
    /// Clicks the tab of the named view; false when the tab bar does not handle it. The build has
    /// no tab bar.
    /// </summary>
    public static bool ClickTabInTopNavigation(string viewName)
    {
        return false;
    }
}
