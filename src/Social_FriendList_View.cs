using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Also listens for notifications, handled in HandleNotification.
/// </summary>
public class Social_FriendList_View : ListView, IMNotificationObserver
{
    /// <summary>
    /// Static, so the saved scroll position outlives the view until ResetStoredPosition runs.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    private List<SortType> _availableSortType;
    private MenuTitleBarSize _size;

    /// <summary>
    /// Write-only; assigning a sort type is the only way to change the sort.
    /// </summary>
    private SortType _sortType
    {
        set
        {
           
        }
    }

    /// <summary>
    /// Runs when the object is destroyed.
    /// </summary>
    public void OnDestroy()
    {
        
    }

    public override void Setup(ViewData data = null)
    {
        
    }
    
    public override void SetupTitleBar()
    {
        
    }

    public override void BackPressed()
    {
       
    }
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }

    public void _Chat(Helper helper)
    {
        
    }

    private void _RemoveFriend(Helper helper)
    {
        
    }
    
    protected void _RefreshList()
    {
        
    }       
    /// <summary>
    /// Adapter that feeds friend rows to the list; _RenewAdapter replaces it.
    /// </summary>
    private ListViewAdapter adapter;

    private void _RenewAdapter()
    {
        
	}

    public override void OnExitDidFinish()
    {
       
    }

    #region IMNotificationObserver implementation
    public void HandleNotification(MNotificationIndex notificationID, object sender, object userInfo)
    {
        
    }
    #endregion
}
