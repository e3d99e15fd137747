/*
 * Covers the screen while the stage-clear reward is shown. Setup adds a large box-collider child
 * on the UI layer to catch touches and shows the stage-clear subview if there is one. Back exits
 * and then hands over to RewardReceiver.AfterStageClear. The view destroys itself 0.1 s after its
 * exit finishes.
 */
using UnityEngine;

public class Overlay_GamePlay_Reward_View : View
{
	private DialogBuilder db;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		GameObject block = new GameObject();
		block.name = "Block";
		block.transform.parent = transform;
		block.layer = UI.LAYER;
		block.transform.position = transform.position;
		BoxCollider bc = block.AddComponent<BoxCollider>();
		bc.size = new Vector3(3968.8f, 2048.8f,1f);
		db = new DialogBuilder();
		if(ObjRoot.stageClear != null) {
			db.AddSubView(ObjRoot.stageClear);
			db.Show();
		}
	}
	
	public override void OnExitDidFinish()
	{
		Destroy(this.gameObject, 0.1f);
	}
	
	public override void BackPressed()
	{
		Exit();
		RewardReceiver.AfterStageClear();
	}
}
