/*
 * Checks, as soon as it is constructed, whether the card box is full; if it is, it shows the
 * matching box full popup and hands it the back action.
 */
using System;


public class InventoryRequire
{
	private System.Action _backAction;
    
	public InventoryRequire(System.Action backAction)
	{
		_backAction		= backAction;
		Execute();
	}
	
	private void Execute ()
	{
		// With room left, nothing is shown and the back action is not called.
		if (PlayerInventory.IsInventoryFull () == false)
			return;
		
		var cardCond		= TutorialBox.SetCond(TutorialBoxType.CardCond);
		var empireGemCond	= TutorialBox.SetCond(TutorialBoxType.EmpireGemCond);
		var hpGemCond		= TutorialBox.SetCond(TutorialBoxType.HpGemCond);
		var compoCond		= TutorialBox.SetCond(TutorialBoxType.CompoCond);
		var toSouCond		= TutorialBox.SetCond(TutorialBoxType.ToSouCond);
		var pdCond			= TutorialBox.SetCond(TutorialBoxType.pdCond);
		// All six SetCond calls run before this test; if none holds, the general out-of-space
		// notice is shown instead of the typed popups.
		bool shouldCheck	= cardCond || empireGemCond || hpGemCond || compoCond || toSouCond || pdCond;
		
		if (!shouldCheck) {
			OutOfGameBox.NotifyInventoryOutOfSpaceAndNeedToExtend (_backAction, null);
			return;
		}
		
		switch (PlayerInventory.CheckInventoryFull ()) {
		case PlayerInventory.InventoryFullType.Normal:
			break;
		case PlayerInventory.InventoryFullType.LocalFull:
			// A full box that can still grow offers the extension; one already at its most offers
			// the box only.
			if (PlayerInventory.IsExtendable ()) {
				General_BoxFull.ShowLocalBoxFull (_backAction, null);
			} else {
				General_BoxFull.ShowLocalBoxMax (_backAction);	
			}
			
			
			break;
		case PlayerInventory.InventoryFullType.EnemyFull:
			General_BoxFull.ShowEnemyBoxFull (_backAction);
			break;
		}
	}
	
	public void Back()
	{
		_backAction();
	}
}
