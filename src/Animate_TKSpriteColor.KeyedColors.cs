/// <summary>
/// The other half of Animate_TKSpriteColor: the keyed colours, 0..255 per channel, maxCounter plus
/// one of them.
/// </summary>
public partial class Animate_TKSpriteColor {
    public C3B[] c3BArray;
}
