using UnityEngine;

/// <summary>
/// Plays the HUD's animations by name: Start plays the animation of the object of that name.
/// </summary>
public class UIAnimationScriptController
{
	public static UIAnimationScriptController instance = new UIAnimationScriptController();

	public void Start(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go != null && go.GetComponent<Animation>() != null)
			go.GetComponent<Animation>().Play();
	}
}
