using UnityEngine;

/// <summary>
/// The other half of TextEffect_Combo: the combo prefabs (one a combo, up to maxComboForAnimation),
/// where they show, and the one shown now.
/// </summary>
public partial class TextEffect_Combo : JO
{
	public GameObject[] addComboPFBs;
	public Transform comboPos;
	public int maxComboForAnimation;
	Transform thisComboText;
}
