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
    public string productID;
    public string payTime;
    public int userLevel;
    public string loginType;
    public string payCode;

    public PurchaseOption()
    {
    }

    public PurchaseOption(GameJSON.PurchaseOption option)
    {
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
    }
}
