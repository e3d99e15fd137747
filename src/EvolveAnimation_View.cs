using UnityEngine;

/// <summary>
/// Evolve effect: a card revert shake, then a flash.
/// </summary>
public class EvolveAnimation_View : View
{
	/// <summary>
	/// Static: one callback shared by all instances and passed to the flash.
	/// </summary>
	static System.Action onComplete;
	
	public override void OnEnterDidFinish ()
	{
		// Length of the shake phase in seconds.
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
