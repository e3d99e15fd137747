using UnityEngine;

/// <summary>
/// Static info box showing a monster's name, attack, element, skill names and turns left; all state
/// is static, so only one box exists at a time.
/// </summary>
[RequireComponent(typeof(tk2dSlicedSprite))]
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

	/// <summary>
	/// The box's texts, one a line: the monster, its attack and element, then its skills' names and
	/// the turns before they can be used; it starts hidden, and can then be displayed.
	/// </summary>
	void Start () {
		_monsterNameTKText = NewText("monsterName");
		_attackTKText = NewText("attack");
		_elementTKText = NewText("element");
		_skillNameTKText = new TextMesh[] { NewText("skillName1"), NewText("skillName2") };
		_turnLeftTKText = new TextMesh[] { NewText("turnLeft1"), NewText("turnLeft2") };
		tkSlicedSprite = GetComponent<tk2dSlicedSprite>();
		tkSlicedSpriteT = transform;
		gameObject.SetActive(false);
		canDisplay = true;
	}

	TextMesh NewText(string name) {
		GameObject go = new GameObject(name);
		go.transform.parent = transform;
		return go.AddComponent<TextMesh>();
	}
	
	/// <summary>
	/// Shows the monster's figures and its skill, and fades the box in.
	/// </summary>
	public static void Display(PlayerMonsterInstance playerMonster) {
		if (!canDisplay)
			return;
		ActiveSkillInfoBox.playerMonster = playerMonster;
		ActiveSkill skill = playerMonster.activeSkill;
		_monsterNameTKText.text = playerMonster.card.cardName;
		_attackTKText.text = playerMonster.stats.BASE_PHYS_ATK.ToString();
		_elementTKText.text = playerMonster.element.ToString();
		_skillNameTKText[0].text = skill != null ? SkillDescription.Get(skill.activeSkillType) : "";
		_turnLeftTKText[0].text = skill != null ? playerMonster.skillTurnsLeft.ToString() : "";
		_skillNameTKText[1].text = _turnLeftTKText[1].text = "";
		tkSlicedSpriteT.gameObject.SetActive(true);
		displayed = true;
		FadeIn();
	}
	
	public static void UnDisplay() {
		if (displayed)
			FadeOut();
	}

	static void FadeIn () {
		UpdateControl.myEvent -= UpdateFadeOut;
		UpdateControl.myEvent += UpdateFadeIn;
	}
	
	static void FadeOut() {
		UpdateControl.myEvent -= UpdateFadeIn;
		UpdateControl.myEvent += UpdateFadeOut;
	}

	/// <summary>
	/// The box's alpha goes up by a share of fadeInTime each frame, to full.
	/// </summary>
	static void UpdateFadeIn() {
		if (SetAlpha(tkSlicedSprite.color.a + Time.deltaTime / fadeInTime) >= 1)
			UpdateControl.myEvent -= UpdateFadeIn;
	}
	
	static void UpdateFadeOut() {
		if (SetAlpha(tkSlicedSprite.color.a - Time.deltaTime / fadeInTime) > 0)
			return;
		UpdateControl.myEvent -= UpdateFadeOut;
		displayed = false;
		tkSlicedSpriteT.gameObject.SetActive(false);
	}

	static float SetAlpha(float alpha) {
		alpha = Mathf.Clamp01(alpha);
		tkSlicedSprite.color = new Color(1, 1, 1, alpha);
		foreach (TextMesh text in tkSlicedSpriteT.GetComponentsInChildren<TextMesh>(true))
			text.color = new Color(text.color.r, text.color.g, text.color.b, alpha);
		return alpha;
	}

}
