using System;

public class PurchaseOption
{
    public int itemId;
    public int diamonds;
    public string title;
    public string description;
    public string productIdentifier;
    public string currencySymbol;
    public string currencyCode;
    public string formattedPrice;
    public int bonus = 0;
    public String bonusTitle;
    /// <summary>
    /// productID is a field of its own; serverId and itemTag read productIdentifier.
    /// </summary>
    public string productID;
    public string payTime;
    public int userLevel;
    public string loginType;
    public string payCode;

    /// <summary>
    /// The pack of a first purchase is confirmed before it is bought.
    /// </summary>
    public enum Label { NONE, FIRST_PURCHASE }
    public Label label;
    /// <summary>
    /// The pack as the store's gateway and managers know it (of the kind serverType), and as
    /// tracking tags it: its product id.
    /// </summary>
    public string serverId { get { return productIdentifier; } }
    public int serverType;
    public string itemTag { get { return productIdentifier; } }
    /// <summary>
    /// The diamonds the transaction costs and those left after it, for its log and sound.
    /// </summary>
    public int requiredDiamond;
    public int userDiamondAfterTransaction;

    public PurchaseOption()
    {
    }

    public PurchaseOption(GameJSON.PurchaseOption option)
    {
        // Copies the store listing only. serverType, productID and the pay and transaction fields
        // keep their defaults.
        itemId = option.itemId;
        diamonds = option.diamonds;
        title = option.title;
        description = option.description;
        productIdentifier = option.productIdentifier;
        currencySymbol = option.currencySymbol;
        currencyCode = option.currencyCode;
        formattedPrice = option.formattedPrice;
        bonus = option.bonus;
        bonusTitle = option.bonusTitle;
        // 1 is FIRST_PURCHASE; other numbers are kept unchecked.
        label = (Label)option.label;
    }
}
