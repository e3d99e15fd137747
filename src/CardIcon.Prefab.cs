using UnityEngine;

/// <summary>
/// The other half of CardIcon: making an icon from the shared prefab.
/// </summary>
public partial class CardIcon
{
    /// <summary>
    /// Makes a card icon of the monster under parent.
    /// </summary>
    public static CardIcon Create(GridViewType gridViewType, int monsterId, GameObject parent)
    {
        CardIcon cardIcon = _Instantiate(parent);
        cardIcon.Init(monsterId);
        return cardIcon;
    }

    /// <summary>
    /// Makes a card icon of the card under parent.
    /// </summary>
    public static CardIcon Create(GridViewType gridViewType, Card card, GameObject parent)
    {
        CardIcon cardIcon = _Instantiate(parent);
        cardIcon.Init();
        cardIcon.Init(card);
        return cardIcon;
    }

    static CardIcon _Instantiate(GameObject parent)
    {
        CardIcon cardIcon = NGUITools.AddChild(parent, Core.instance.importGlobalPrefab.CardIcon).GetComponent<CardIcon>();
        // The icon collections, one a blur mode, are art: the blank placeholder prefab has a
        // blank one.
        if (cardIcon.tk2dIcons.Length == 0)
            cardIcon.tk2dIcons = new[] { Resources.Load<tk2dSpriteCollectionData>("tk2dSpriteCollectionData") };
        return cardIcon;
    }

    /// <summary>
    /// Gets the card's image ready before the icon is shown.
    /// </summary>
    public void FillImage(Card card)
    {
        ResourcesManager.TextureLoader.Preload(card.monsterId);
    }

    /// <summary>
    /// Shows the icon afresh: lit and opaque.
    /// </summary>
    public void OnReload()
    {
        Init();
    }

    /// <summary>
    /// Marks the icon as the helper picked: it shines.
    /// </summary>
    public void SetSelectHelper()
    {
        PlayAnimationShinningFast();
    }
}
