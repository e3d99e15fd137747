/// <summary>
/// The other half of AniOnce_Spring: the side of the origin seen last.
/// </summary>
public partial class AniOnce_Spring {
    public bool oldIsLargerThanOrigin;
}
