using UnityEngine;


public class Social_Menu_View : ListView
{
    /// <summary>
    /// Static scroll position, reset to zero by ResetStoredPosition.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    public override void Setup(ViewData data = null)
    {
       
    }

    public override void BackPressed()
    {
       
    }

    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }
}
