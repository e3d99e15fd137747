using UnityEngine;

public class Shop_Menu_View : ListView
{
    /// <summary>
    /// Static, so the list reopens where it was left until ResetStoredPosition sets it to zero.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    public override void Setup(ViewData data = null)
    {
        
    }

    public override void OnEnterDidFinish()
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

    /// <summary>
    /// Stamina recovery, box extension and friend extension are the three shop purchases.
    /// </summary>
    private void _Stamina_Recovery()
    {
        
    }
   

    private void _Extend_Box()
    {
        
    }

    private void _Extend_Friends()
    {
        
    }   
}
