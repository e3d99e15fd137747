/*
 * While a UI touch is active, the object follows its screen position converted to world space by
 * the main camera. Beyond 1 unit it closes a fraction GBhackSkill.instance.timeToShow of the gap
 * each frame; within 1 unit it snaps onto the point. Init just places it at targetPos.
 */
using UnityEngine;

// this class will be the record file of clicked position
public class Animate_MoveToward : AnimateEffect {

	private Transform myT;
	
	void Awake() {
		myT = transform;
	}

	public void Init (Vector3 targetPos){
		myT = this.transform;
		myT.position = targetPos;
	}
	
	void Update () {
		if (UICamera.currentTouch != null) {
			Vector3 pos = UICamera.currentTouch.pos;
			
			if(1f < Vector3.Distance(Camera.main.ScreenToWorldPoint(pos),myT.position)) {
				myT.position = Vector3.Lerp(
					myT.position,
					Camera.main.ScreenToWorldPoint(pos),
					GBhackSkill.instance.timeToShow);
			}
			else {
				myT.position = Camera.main.ScreenToWorldPoint(pos);
			}
		}
	}
	
}
