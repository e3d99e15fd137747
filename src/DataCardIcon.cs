using System;
using UnityEngine;

/// <summary>
/// Data for GridViewDataCardIcon
/// </summary>
public class DataCardIcon
{
    #region For Initialize & Interface with GridView.Setup()
    /// <summary>
    /// Chooses the branch in GridViewDataCardIcon.Init. It also forms part of the check that skips
    /// re-initialising the same data.
    /// </summary>
    public Type type;
    public Card card;
    public Action<DataCardIcon, GridViewDataCardIcon> initAction;
    /// <summary>
    /// the data index
    /// </summary>
    public int setupIndex;
    #endregion

    /// <summary>
    /// The card's id, and its place in the list the grid shows.
    /// </summary>
    public int itemUid;
    public int itemIndex;

    /// <summary>
    /// What the cell shows: the card.
    /// </summary>
    public object objValue { get { return card; } }

    public OpponentTargetType opponentTargetType;

    /// <summary>
    /// The card options' own icon; the adapter holds the card for the card view a tap opens.
    /// </summary>
    public bool isOptionCard;
    public ListViewAdapter optionCardAdapter;

    public DataCardIcon(Type type, int index = 0)
    {
        this.type = type;
        this.setupIndex = index;
    }

    /// <summary>
    /// Inventory cards keep setupIndex at 0.
    /// </summary>
    public DataCardIcon(Card card)
    {
        type = Type.INVENTORY_CARD;
        this.card = card;
    }

    public DataCardIcon(int monsterId)
    {
        card = new Card(monsterId, false);
        // A level of -1 marks the card to be shown as 'None'.
        card.level = -1;    // it means -> display 'None'

        type = Type.MONSTER_CARD;
    }

    public Card ToCard()
    {
        return card;
    }

    public void SetInitAction(Action<DataCardIcon, GridViewDataCardIcon> action)
    {
        initAction = action;
    }

    public enum Type
    {
        NONE,
        INVENTORY_CARD,
        GROUP,
        ADD,
        REMOVE,
        MONSTER_CARD,
        UNSEEN,
        GALLERY,
        FAKE_MONSTER_CARD,  // E.g. Other player who can't popup cardInfo like yourself
    }
}
