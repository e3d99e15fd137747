using UnityEngine;
using System.Collections;

public class Owl : MonoBehaviour {

	public static Owl instance;

	public tk2dAnimatedSprite sprite;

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

	/// <summary>
	/// Private and uncalled in this file, so the round-1 coroutine is only armed if something else
	/// calls it.
	/// </summary>
	private void Setup()
	{
		EventDelegate.Add (DataPackageFloorLevelManager.instance.currentRound.OnChange, delegate(object newVal) {
			if((int)newVal == 1){
				StartCoroutine(IOwl());
			}
		}, true);
	}

	/// <summary>
	/// Each call instantiates a new Owl from Resources, so repeated calls create duplicates. It
	/// stands by over the scenes loaded (the battle's) too.
	/// </summary>
	public static void CreateOnce()
	{
		DontDestroyOnLoad (Instantiate (Resources.Load ("Owl")));
	}

	IEnumerator IOwl()
	{
		yield break;
	}
}
