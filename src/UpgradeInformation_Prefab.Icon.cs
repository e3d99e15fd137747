using UnityEngine;

/// <summary>
/// The other half of UpgradeInformation_Prefab (UpgradeInformation_Prefab.cs): the card's icon.
/// </summary>
public partial class UpgradeInformation_Prefab
{
    /// <summary>
    /// The icon of the card set up, in place of the one before.
    /// </summary>
    void _UpdateCardIcon()
    {
        if (_cardicon != null)
            Destroy(_cardicon.gameObject);
        if (card != null)
            _cardicon = CardIcon.Create(GridViewType.NONE, card, cardIconRoot.gameObject);
    }
}
