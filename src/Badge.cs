/// <summary>
/// A small badge shown on an icon.
/// </summary>
public class Badge : iMonoBehaviour {
}
