using UnityEngine;

public class Social_Reward_View : ListView
{
    /// <summary>
    /// Static scroll position kept between visits; reset returns it to zero.
    /// </summary>
    private static float _storedPosition = 0;
    public static void ResetStoredPosition()
    {
        _storedPosition = 0;
    }

    private bool _lastReward;

    #region override
    public override void Setup(ViewData data = null)
    {
        
    }

    public override void BackPressed()
    {
        
    }

    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        
    }

    /// <summary>
    /// Called after a reward is claimed.
    /// </summary>
    private void _ClaimedReward()
    {
        
    }

#endregion

#region Tutorial
    public override void SetupTutorial()
    {
		
    }

#endregion
}
