using UnityEngine;

public class Shop_Gacha_Menu_View : ListView
{
    public static ScrollMessage scrollMessage;
    /// <summary>
    /// Scroll position kept across visits because it is static; ResetStoredPosition sets it back to
    /// the top.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    public override void Setup(ViewData data = null)
    {
        
    }

    /// <summary>
    /// A special draw takes a material key with its consume amount and coin cost.
    /// </summary>
    private void _SpecialLuckyDrawFlow(string materialDrawKey, int materialDrawConsume, int materialDrawCoin)    
    {
        
    }

    private void _SpecialLuckyDrawDialog()
    {
       
    }

    /// <summary>
    /// Quantity defaults to one draw.
    /// </summary>
    private void _DiamondLuckDraw(int quantity = 1)
    {
        
    }

    public void FriendPointLuckyDraw(int quantity)
    {
        
    }

    public override void OnEnterDidFinish()
    {
        
    }

    private void _CalculateMessageCamera()
    {
        
    }

    public override void BackPressed()
    {
        
    }
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }

    public override void SetupTutorial()
    {
        
    }

    #region FriendPointDraw
    public void _FriendPointLuckyDraw()
    {
  
    }
    #endregion

    private void _DrawCard(int quantity = 1)
    {

    }
}
