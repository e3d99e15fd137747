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
	
	public override void Setup(View.ViewData data = null)
	{
		
	}	
	
	private void _FastForward()
	{
		
	}
	
	private void _Normal()
	{
		
	}
	
	
	public override void OnEnterDidFinish()
	{
		
	}


	public override void BackPressed()
	{
		
	}
	
	
	private void _Finish()
	{
		
	}	
	
	
	#region Tutorial
	
	public override void SetupTutorial()
	{
		
	}
	#endregion
	
	public override void WillExit()
	{
		
	}
} // End Class
