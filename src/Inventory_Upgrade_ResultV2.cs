using UnityEngine;

/// <summary>
/// Upgrade result screen with a skip path that uses the override buttons in place of the normal
/// ones.
/// </summary>
public class Inventory_Upgrade_ResultV2 : View
{
	public Button			clickDection_Btn;

	public UpgradeResult_Prefab upgradeResult_Prefab;

	public GameObject skillLvUpPrefab;

	//o Override buttons for the skip version of this animation.  
	public Button overrideBack_Btn;
	public Button overrideRight_Btn;

	private bool _haveSkipButtonBool = false;

	/// <summary>
	/// Write-only wrapper; the flag is read through _haveSkipButtonBool.
	/// </summary>
	private bool _haveSkipButton { set { _haveSkipButtonBool = value; } }

	/// <summary>
	/// Starts false, so the new tutorial flow is off unless it is turned on.
	/// </summary>
	private bool _newTutorialFlow = false;
	
	/// <summary>
	/// A tap on the screen goes on to the result; the override buttons skip to it.
	/// </summary>
	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		clickDection_Btn.onClick = btn => _Finish();
		overrideBack_Btn.onClick = overrideRight_Btn.onClick = btn => _FastForward();
	}	
	
	private void _FastForward()
	{
		_Finish();
	}
	
	/// <summary>
	/// The card's level and figures before (object0) and after (object1), and the exp gained
	/// (object2).
	/// </summary>
	private void _Normal()
	{
		Card before = (Card)_viewData.object0, after = (Card)_viewData.object1;
		UpgradeResult_Prefab result = upgradeResult_Prefab;
		result.lv_origin_data_TC.text = before.level.ToString();
		result.lv_origin_max_data_TC.text = " /" + before.maxLevel;
		result.lv_new_data_TC.text = after.level.ToString();
		result.lv_new_max_data_TC.text = " /" + after.maxLevel;
		result.hp_data_TC.text = before.totalHp.ToString();
		result.hp_new_data_TC.text = after.totalHp.ToString();
		result.hp_plus_data_TC.text = (after.totalHp - before.totalHp).ToString();
		result.atk_data_TC.text = before.totalAtk.ToString();
		result.atk_new_data_TC.text = after.totalAtk.ToString();
		result.atk_plus_data_TC.text = (after.totalAtk - before.totalAtk).ToString();
		result.recover_data_TC.text = before.totalRcv.ToString();
		result.recover_new_data_TC.text = after.totalRcv.ToString();
		result.recover_plus_data_TC.text = (after.totalRcv - before.totalRcv).ToString();
		result.gainExp_data_TC.text = _viewData.object2.ToString();
	}
	
	
	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
		_Normal();
	}


	public override void BackPressed()
	{
		_Finish();
	}
	
	
	private void _Finish()
	{
		ViewController.SwitchView(ViewIndex.INVENTORY_UPGRADE_RESULT, _viewData);
	}	
	
	
	#region Tutorial
	
	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
	#endregion
	
	public override void WillExit()
	{
		base.WillExit();
	}
} // End Class
