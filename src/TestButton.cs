/*
 * A debug overlay: two buttons at screen centre call the static onTest1 or onTest2 hook when it is
 * set.
 */
using UnityEngine;

public class TestButton : MonoBehaviour {
	public static VoidDelegate onTest1;
	public static VoidDelegate onTest2;

	void OnGUI() {
		if(GUI.Button(new Rect(Screen.width/2, Screen.height/2, 100f, 100f), "T1")) {
			if(onTest1 != null) onTest1();
		}

		if(GUI.Button(new Rect(Screen.width/2, Screen.height/2 + 100, 100f, 100f), "T2")) {
			if(onTest2 != null) onTest2();
		}
	}
}
