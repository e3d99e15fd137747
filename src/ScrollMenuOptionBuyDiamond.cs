/*
 * A menu row whose data must be a PurchaseOption. The title and price setters write straight into
 * the text components.
 */
using UnityEngine;

public class ScrollMenuOptionBuyDiamond : ScrollMenuOption
{
    public TextMesh title_TM;
    public TextContent price_TM;
    public TextMesh buy_TM;
    public GameObject concaveBox;

    string priceString;
    string discountString;

    #region public property
    public string title
    {
        set
        {
            title_TM.text = value;
        }
    }

    public string formattedPrice 
    { 
        set 
        { 
            // The price is shown exactly as the option formats it, with no further formatting
            // here.
            price_TM.text = value; 
        } 
    }
    #endregion

    #region public methods
    /// <summary>
    /// Shows the pack's title and price; the concave box stays hidden.
    /// </summary>
    protected override void _Init()
    {
        concaveBox.SetActive(false);
        PurchaseOption option = (PurchaseOption)data;
        title = option.title;
        formattedPrice = option.formattedPrice;
    }
    #endregion
}
