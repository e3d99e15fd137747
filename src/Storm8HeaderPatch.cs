/*
 * On Awake, prepares the SpriteCollection's "common" sprite under another name when
 * OtherUtil.isStormXiaoMi is true.
 */
using UnityEngine;

public class Storm8HeaderPatch : MonoBehaviour {
	void Awake() {
		if (OtherUtil.isStormXiaoMi) {
     	    GetComponent<SpriteCollection>().Prepare("common", "storm8other_spic");
		}
	}
}
