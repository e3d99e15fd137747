using UnityEngine;

/// <summary>
/// Result screen that compares the card before and after an upgrade in two panels.
/// </summary>
public class Inventory_Upgrade_Result : View
{
	public TapButton				wholeScreen;
	
	// Result Panel
	public Inventory_Upgrade_Result_Panel	before_Panel;
	public Inventory_Upgrade_Result_Panel	after_Panel;
	
	
	/// <summary>
	/// Both cards are kept so the before panel can show old values next to the new ones.
	/// </summary>
	private Card _oldCard;
	private Card _newCard;
	
	public Inventory_Upgrade_Result() {}
	
	/// <summary>
	/// The card before (object0) and after (object1) its upgrade, the exp gained (object2) coming
	/// in; a tap anywhere goes back to the upgrade.
	/// </summary>
	public override void OnEnterDidFinish()
	{
		base.OnEnterDidFinish();
		_oldCard = (Card)_viewData.object0;
		_newCard = (Card)_viewData.object1;
		before_Panel.Setup(_oldCard);
		after_Panel.Setup(_newCard, (int)_viewData.object2);
		after_Panel.setLevelUpAtt(_oldCard);
		wholeScreen.onClick = btn => _BeforeDismiss();
		_BeforeGoUp();
	}
	

	private void _BeforeGoUp()
	{
		after_Panel.PlayExpUp(null);
	}
	
	
	private void _BeforeDismiss()
	{
		_Dismiss();
	}	
	
	
	/// <summary>
	/// Back to the upgrade, past the result's animation.
	/// </summary>
	private void _Dismiss()
	{
		OverlayStackManager.instance.getStack().Pop();
		ViewController.instance.PopView();
	}
	
	
	public override void BackPressed()
	{
		_Dismiss();
	}
	
	
	#region Tutorial
	
	public override void SetupTutorial()
	{
		base.SetupTutorial();
	}
	#endregion
} // End Class
