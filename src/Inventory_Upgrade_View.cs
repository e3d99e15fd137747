using UnityEngine;

/// <summary>
/// Upgrade screen with five sacrifice slots and a dialog that overlays the info clip.
/// </summary>
public class Inventory_Upgrade_View : View
{
	public GameObject		clipRoot;
	public GameObject		dialogRoot;
	public UpgradeInformation_Prefab		infoClip;
	public PowerUpMenu_Prefab		uiDialog;

	// Slots
	public TapButton		slot1;
	public TapButton		slot2;
	public TapButton		slot3;
	public TapButton		slot4;
	public TapButton		slot5;
	
	private bool			_haveSacrifice;
	/// <summary>
	/// Starts true, so the first entry treats upgrades as still needing to be processed.
	/// </summary>
	private bool			_upgradeDirty = true; // Have accepted upgrades & has to be processed

	public override void Setup(View.ViewData data = null)
	{
		
	}
	
	private void SetupUpgradeDialog()
	{
		
	}


	public override void SetupTitleBar()
	{
		
	}

	#region Cutom Event
	
	public override void WillEnter()
	{
		
	}
	
	public override void OnEnterDidFinish()
	{
		
	}

	public override void BackPressed()
	{
		
	}

	public override void LeftPressed()
	{
		
	}

	public override void RightPressed()
	{
		
	}


	#endregion
	
	private void _PromptRarityDialog()
	{
		
	}
	
	
	private void _UpgradeMonster()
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
