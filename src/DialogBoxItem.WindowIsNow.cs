/// <summary>
/// The other half of DialogBoxItem: which window is now showing.
/// </summary>
public partial class DialogBoxItem {
    public static WindowIs tmpWindowIsNow = WindowIs.world;
}
