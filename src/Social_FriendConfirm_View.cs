using UnityEngine;


public class Social_FriendConfirm_View : ListView
{
    /// <summary>
    /// Static scroll position shared by every instance of this view; reset puts it back at zero.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    private bool _lastRequest;

    public override void Setup(ViewData data = null)
    {
        
    }

    public override void SetupTitleBar()
    {
        
    }

    /// <summary>
    /// Accept and reject all act on every pending request at once.
    /// </summary>
    private void _AcceptAll()
    {
        
    }

    private void _RejectAll()
    {
        
    }

    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }

    private void _onAcceptRequest(Helper helper)
    {
        
    }

    private void _onRejectRequest(Helper helper)
    {
       
    }

    public override void BackPressed()
    {
        
    }

}
