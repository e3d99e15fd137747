using UnityEngine;

/// <summary>
/// Static info box showing a monster's name, attack, element, skill names and turns left; all state
/// is static, so only one box exists at a time.
/// </summary>
public class ActiveSkillInfoBox : MonoBehaviour {
	/// <summary>
	/// Text fields are static and shared by every caller; they must be assigned before Display uses
	/// them.
	/// </summary>
	private static TextMesh _monsterNameTKText = null;
	private static TextMesh _attackTKText;
	private static TextMesh _elementTKText;
	private static TextMesh[] _skillNameTKText;
	private static TextMesh[] _turnLeftTKText;
	
	public static DialogBoxItem dialogBoxItem;
	/// <summary>
	/// Set while the box is on screen, so UnDisplay and the fades know whether there is anything to
	/// hide.
	/// </summary>
	public static bool displayed = false;
	public static bool canDisplay = false;
	public static PlayerMonsterInstance playerMonster;
	
	/// <summary>
	/// Length of the fade in seconds.
	/// </summary>
	private const float fadeInTime = 0.15f;
	static Material greenTextMat;
	static Material whiteTextMat;
	static Material colorTextMat;
	static Material normalMat;
	static Renderer[] skill2R;
	static Renderer[] skill3R;
	
	static tk2dSlicedSprite tkSlicedSprite;
	static Transform tkSlicedSpriteT;

	// Use this for initialization
	void Start () {
	}
	
	public static void Display(PlayerMonsterInstance playerMonster) {
	}
	
	public static void UnDisplay() {
	}

	static void FadeIn () {
	}
	
	static void FadeOut() {
	}
	
	static void UpdateFadeIn() {
	}
	
	static void UpdateFadeOut() {
	}

}
