using System.Collections.Generic;
using LitJson;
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
    /// <summary>
    /// The rewards waiting to be claimed, as the server tells.
    /// </summary>
    public override void Setup(ViewData data = null)
    {
        base.Setup(data);
        InitList(_storedPosition, "");
        listItem_Prefab = Core.instance.importGlobalPrefab.ScrollMenuOptionReward;
        ServerCom.Call("rewards", new Dictionary<string, string>(), json => {
            storedItemList.Clear();
            foreach (GameJSON.Reward reward in JsonMapper.ToObject<GameJSON.Reward[]>(json["rewards"].ToJson()))
                storedItemList.Add(new Reward(reward));
        }, null);
    }

    public override void BackPressed()
    {
        base.BackPressed();
    }

    /// <summary>
    /// A tap on a reward claims it.
    /// </summary>
    public override void OnItemTapped(object data, ScrollMenuOption listOption)
    {
        Reward reward = (Reward)data;
        _lastReward = ServerCom.user.newReward == 1;
        ServerCom.Call("claimReward", new Dictionary<string, string> { { "rewardId", reward.rewardId.ToString() } }, json => _ClaimedReward(), null);
    }

    /// <summary>
    /// Called after a reward is claimed: the rewards left are shown, or, with none left, the view
    /// goes back.
    /// </summary>
    private void _ClaimedReward()
    {
        if (_lastReward)
        {
            BackPressed();
            return;
        }
        Setup(null);
        _RefreshList();
    }

#endregion

#region Tutorial
    public override void SetupTutorial()
    {
        base.SetupTutorial();
    }

#endregion
}
