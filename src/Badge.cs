using UnityEngine;

/// <summary>
/// A small badge shown on an icon.
/// </summary>
public class Badge : iMonoBehaviour {
	public TextContent message_TC;

	/// <summary>A badge showing count on parent.</summary>
	public static Badge Create(GameObject parent, int count) {
		return Create(parent, count.ToString());
	}

	/// <summary>A badge showing message on parent.</summary>
	public static Badge Create(GameObject parent, string message) {
		Badge badge = null;
		ResourcesManager.PrefabLoader.getInstance().createPrefab(ResourcesManager.PrefabLoader.ID.Badge_Prefab, delegate(GameObject inst) {
			inst.transform.parent = parent.transform;
			inst.transform.Reset();
			badge = inst.GetComponent<Badge>();
			badge.message_TC.text = message;
		}, delegate(string path) {
			Debug.LogError("error when loading : =>  " + path);
		}, false);
		return badge;
	}
}
