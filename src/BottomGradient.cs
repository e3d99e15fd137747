/*
 * Keeps a bottom gradient sprite in step with round changes: hidden when the current round becomes
 * 1, half transparent when a normal round starts. Kill destroys it on the next change of the
 * current round.
 */
using UnityEngine;

public class BottomGradient : MonoBehaviour {

	public static BottomGradient instance;

	public tk2dSlicedSprite sprite;

	public void Kill(){
		EventDelegate.Add (DataPackageFloorLevelManager.instance.currentRound.OnChange, delegate(object newVal) {
			if (sprite != null) {
				sprite.gameObject.CustomDestroy();
				sprite.gameObject.SetActive(false);
				
				GameObject.Destroy(sprite);
				GameObject.Destroy(gameObject);
			}
		}, true);
	}

	public void Setup()
	{
		EventDelegate.Add (DataPackageFloorLevelManager.instance.currentRound.OnChange, delegate(object newVal) {
			if(sprite != null){
				// newVal is unboxed as an int, so this handler expects currentRound to carry an
				// int value.
				if((int)newVal == 1){
					sprite.color = new Color(1,1,1,0);
				}
			}
		}, true);

		EventDelegate.Add (DataPackageFloorLevelManager.instance.startNormalRound.OnChange, delegate(object newVal) {
			if(sprite != null){
				sprite.color = new Color(1,1,1,0.5f);
			}
		}, true);
	}
}
