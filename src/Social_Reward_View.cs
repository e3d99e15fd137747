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
        itemPrefab = Core.instance.importGlobalPrefab.ScrollMenuOptionReward;
        ServerCom.Call("rewards", new Dictionary<string, string>(), (code, answer) => {
            ListViewAdapter adapter = new ListViewAdapter();
            foreach (GameJSON.Reward reward in JsonMapper.ToObject<GameJSON.Reward[]>(JsonMapper.ToObject(answer)["rewards"].ToJson()))
                adapter.Add(new Reward(reward));
            _SetupList(adapter);
        });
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
        ServerCom.Call("claimReward", new Dictionary<string, string> { { "rewardId", reward.rewardId.ToString() } }, (code, answer) => _ClaimedReward());
    }

    /// <summary>
    /// Called after a reward is claimed: the rewards left are shown, or, with none left, the view
    /// goes back.
    /// </summary>
    private void _ClaimedReward()
    {
        if (_lastReward)
            BackPressed();
        else
            Setup(null);
    }

#endregion

#region Tutorial
    public override void SetupTutorial()
    {
		
    }

#endregion
}
