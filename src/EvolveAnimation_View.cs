/*
 * Plays the evolve animation: a card revert with a 0.4 s violent shake, then a flash, then a
 * switch to the inventory list, which opens the evolved card's popup.
 */
using UnityEngine;

public class EvolveAnimation_View : View
{
	/// <summary>
	/// This field is static, so the value Setup builds is still there when the revert ends; with
	/// null data it keeps the one set before.
	/// </summary>
	static System.Action onComplete;

	/// <summary>
	/// The card evolved.
	/// </summary>
	public new class ViewData : View.ViewData
	{
		public Card card;
	}

	/// <summary>
	/// Once played, the card box shows the evolved card's options.
	/// </summary>
	public override void Setup(View.ViewData data)
	{
		base.Setup(data);
		if (data == null)
			return;
		// Only the id is kept, so the popup looks up the card again in the user's inventory after
		// the switch.
		int cardId = ((ViewData)data).card.cardId;
		onComplete = () => ViewController.SwitchView(ViewIndex.INVENTORY_TAB_LIST, () =>
			((Inventory_Inventory_View)ViewController.currentView).PopUpOverlay(ServerCom.user.inventory.cards[cardId], null));
	}
	
	public override void OnEnterDidFinish ()
	{
		const float VIOLENT_SHAKE_DURATION = .4f;

		(MonsterCardRevertAnimation.Instantiate () as MonsterCardRevertAnimation).Play (
			new MonsterCardRevertAnimation.Option {
				violentShakeDuration = VIOLENT_SHAKE_DURATION,
				onComplete = () => {
					(FlashAnimation.Instantiate() as FlashAnimation).Play(onComplete);
				}
			}
		);
	}
}
