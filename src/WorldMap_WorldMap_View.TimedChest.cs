using UnityEngine;

/// <summary>
/// The world map's timed chest: the template its chest is made from, the object that shows it on
/// the map, and the label of its window.
/// </summary>
public partial class WorldMap_WorldMap_View
{
	public GameObject fixedTimeRewardTemplate;
	public GameObject fixedTimeRewardObject;
	public TextContent fixedTimeRewardLabel;

	void Awake()
	{
		// The chest's template lies hidden in the view and carries its WorldMap_FixedTime_Reward.
		fixedTimeRewardTemplate = Instantiate(Resources.Load<GameObject>("Prefabs/WorldMap_FixedTime_Reward"));
		fixedTimeRewardTemplate.name = "chest";
		fixedTimeRewardTemplate.transform.parent = transform;
		fixedTimeRewardTemplate.SetActive(false);
	}

	/// <summary>
	/// On the map, the timed chest is shown while its window is open.
	/// </summary>
	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
		FixedTimeRewardManager.instance.ShowOnWorldMap();
	}
}
