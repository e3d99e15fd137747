using UnityEngine;
using System.Collections;

/// The other half of Core: the instance, the delayed calls and the helpers the views call.
public partial class Core {
	public static Core instance {
		get { return _instance; }
	}

	public static IEnumerator Delay(float delay, System.Action onComplete) {
		return Util.CallWithDelay(onComplete, delay);
	}

	/// Gives the view changes a frame to settle before the game play is entered.
	public static IEnumerator PreGamePlay(System.Action onReady) {
		yield return null;
		onReady();
	}

	public static GameObject GetUIRootGO() {
		return instance.gameObject;
	}

	/// How many units recharge: spanToTime is the time to the recharge point, negative once it
	/// has passed; one unit for each costMolecule seconds past it, at most the limit and, for
	/// stamina, at most what fills it up.
	public static int GetRechargableAmount(int costMolecule, float spanToTime, int limit, int resourceId) {
		if (costMolecule <= 0 || spanToTime >= 0)
			return 0;
		if ((Resource)resourceId == Resource.STAMINA)
			limit = Mathf.Min(limit, GameDynamicData.data.userInfo.maxStamina - GameDynamicData.data.userInfo.stamina);
		return Mathf.Max(0, Mathf.Min((int)(-spanToTime / costMolecule), limit));
	}

	/// Leaves the play scene, its story panel and its music, for the world map; the dungeon's views
	/// (the play scene's and the menus over it) leave the way back.
	internal void _GamePlayExit() {
		Destroy(GameObject.Find(Config.SceneName.GAMEPLAY_SCENE));
		foreach (CharacterStoryPanel panel in FindObjectsOfType<CharacterStoryPanel>())
			panel.Kill();
		HighHudDataRefresher.SetActive(true);
		AudioController.StopPlaylist();
		ViewController.SwitchView(ViewIndex.WORLDMAP_WORLD_MAP);
		OverlayStackManager.OverlayStack stack = OverlayStackManager.instance.getStack();
		foreach (ViewIndex vi in new System.Collections.Generic.List<ViewIndex>(stack.getElements())) {
			if (vi != ViewIndex.POPEYE_INDEX && !vi.ToString().StartsWith("OVERLAY_GAMEPLAY"))
				break;
			stack.Pop();
		}
	}

	public static void ShowMessageFromStory(System.Action onComplete) {
		ViewController.SwitchView(ViewIndex.MESSAGE_VIEW, onComplete);
	}

	/// The story of the dungeon entered: its monster on the character story panel, on the UI root,
	/// telling the story, and the speaker's name on the name plate above it; a tap on the panel
	/// dismisses it.
	static void ShowStory(int monsterId, MonsterTable.Monster storyMonster) {
		CharacterStoryPanel panel = ((GameObject)Instantiate(Resources.Load<GameObject>("CharacterStoryPanel"))).GetComponent<CharacterStoryPanel>();
		panel.boxCollider.gameObject.AddComponent<Button>().AddCallback(panel.Kill);
		// The panel's monster is drawn on base_GO's renderer.
		panel.base_GO.GetOrAddComponent<MeshRenderer>();
		panel.Show(new Card(monsterId, false), storyMonster.story, GetUIRootGO().transform);

		Name_AVG namePlate = ((GameObject)Instantiate(Resources.Load<GameObject>("Name_AVG"))).GetComponent<Name_AVG>();
		namePlate.transform.parent = panel.transform;
		namePlate.SetName(storyMonster.name);
	}
}
