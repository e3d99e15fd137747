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
	
	public override void OnEnterDidFinish()
	{
		
	}
	

	private void _BeforeGoUp()
	{
		
	}
	
	
	private void _BeforeDismiss()
	{
		
	}	
	
	
	private void _Dismiss()
	{
		
	}
	
	
	public override void BackPressed()
	{
		
	}
	
	
	#region Tutorial
	
	public override void SetupTutorial()
	{
		
	}
	#endregion
} // End Class
