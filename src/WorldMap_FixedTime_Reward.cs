/// <summary>
/// The world map's timed chest: a tap claims it.
/// </summary>
public class WorldMap_FixedTime_Reward : Button {
	void Awake() {
		_OnTapActions.Add(() => FixedTimeRewardManager.instance.ClaimReward());
	}
}
