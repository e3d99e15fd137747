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
        GameObject cardIcon_GO = (GameObject)Instantiate(Core.instance.importGlobalPrefab.CardIcon);
        cardIcon_GO.transform.parent = parent.transform;
        cardIcon_GO.transform.localPosition = Vector3.zero;
        cardIcon_GO.transform.localScale = Vector3.one;
        return cardIcon_GO.GetComponent<CardIcon>();
    }

    /// <summary>
    /// Gets the card's image ready before the icon is shown.
    /// </summary>
    public void FillImage(Card card)
    {
        ResourcesManager.TextureLoader.Preload(card.monsterId);
    }
}
