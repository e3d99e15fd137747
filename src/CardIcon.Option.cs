using UnityEngine;

/// <summary>
/// CardIcon set up from an option: the card, its size and display, and what a touch does.
/// </summary>
public partial class CardIcon
{
    public class CardIconOption
    {
        public enum CardIconSize { Medium }

        public enum CardDisplayOption { Default }

        public Card card;
        public System.Action<CardIcon> cardIconOnTouchUpDelegate;
        public CardIconSize cardIconSize;
        public CardDisplayOption displayOption;
    }

    /// <summary>Readies the icon for new data: its flags cleared.</summary>
    public void Setup(object data)
    {
        Init();
    }

    /// <summary>Shows the option's card; a touch up then goes to the option's delegate.</summary>
    public void SetupData(CardIconOption option)
    {
        Init(option.card);
        onClick = button => option.cardIconOnTouchUpDelegate(this);
    }

    /// <summary>While blocked, the icon's collider takes no touch.</summary>
    public void BlockTouch(bool isBlocked)
    {
        if (collider != null)
            collider.enabled = !isBlocked;
    }
}
