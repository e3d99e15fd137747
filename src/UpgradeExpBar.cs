/// <summary>
/// The upgrade panel's bar of the card's exp.
/// </summary>
public class UpgradeExpBar : ProgressBar {
}
