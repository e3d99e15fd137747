/// <summary>
/// The card's view that the card options' icon names for a tap on it; it has no content of its
/// own.
/// </summary>
public class Overlay_GamePlay_TeamCardInfo_View : View {
}
