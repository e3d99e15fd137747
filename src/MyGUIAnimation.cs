using UnityEngine;

/// <summary>
/// The battle's HUD animations: comboText is the combo count's text, which zooms (its
/// "combo_zoom" animation) on every twentieth combo.
/// </summary>
public class MyGUIAnimation : MonoBehaviour
{
	public static MyGUIAnimation instance;

	public GameObject comboText;

	void Awake()
	{
		instance = this;
		comboText = new GameObject("comboText");
		comboText.transform.parent = transform;
		comboText.AddComponent<MeshRenderer>();
		comboText.AddComponent<Animation>();
	}
}
