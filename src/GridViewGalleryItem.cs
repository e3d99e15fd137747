using UnityEngine;

/// <summary>
/// Its Init, Setup, Show and Hide do nothing.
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

    }

    public override void Setup()
    {
        
    }
    public override void Hide()
    {
    }
    public override void Show()
    {
    }
    #endregion
}
