/*
 * Shows one gallery cell. Init takes a DataCardIcon and builds the card icon on the first call;
 * later calls reinitialize that same icon with the new card. It then writes the card's dex number
 * under the icon. Setup replays Init with the data stored last.
 */
using UnityEngine;

/// <summary>
/// A picture of the gallery: the card's icon and its monster's number.
/// </summary>
public class GridViewGalleryItem : GridOption
{
    public TextContent number_TC;
    #region Private

    CardIcon _cardIcon;
    MenuIcon _menuIcon;
    public GameObject container;
    #endregion

    #region Public
    public override void Init(object data)
    {
        this.data = data;
        Card card = ((DataCardIcon)data).card;
        if (_cardIcon == null)
            _cardIcon = CardIcon.Create(GridViewType.GRIDVIEW, card, gameObject);
        else
            _cardIcon.Init(card);
        number_TC.text = "No." + card.dexId;
    }

    public override void Setup()
    {
        Init(data);
    }
    public override void Hide()
    {
    }
    public override void Show()
    {
    }
    #endregion
}
