/*
 * Create_Bounce adds a _CreateBounce component to the given object and calls its Init at once.
 */
using UnityEngine;

public class CreateDestroy : MonoBehaviour {

	public static void Create_Bounce(GameObject go){
		_CreateBounce cb = go.AddComponent<_CreateBounce>();
        cb.Init();
	}
}
