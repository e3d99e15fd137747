using UnityEngine;


public abstract class JTextParent : MonoBehaviour
{
	/// <summary>
	/// Static, so every text component shares one default UV array.
	/// </summary>
	protected static V2Array _defaultUVArray = null;
	protected float _letterHalfHeight;
	public TextAnchor textAnchor;
	public float widthScale=1;
	protected float _widthToWorldWidth;
	/// <summary>
	/// Index into jFont; must stay within the array bounds.
	/// </summary>
	protected int _currentFont=0;
	protected int _fixedColor=0;
	public float usedWidth;
	protected float[] _worldWidth;
	protected V2Array[] _tmpUVArray;
	protected float[] _tmpWidthArray;
	public float wWidth;
	
	public JFont[] jFont;
	protected float _currentLetterStartWorldX;
	


	public int currentFont {
		set {
		}
	}
	public int fixedColor {
		set {
		}
	}

	public Transform myT;
	public GameObject myGO;
	
	public float lineSpacing;
	public string _text;
	/// <summary>
	/// Write only; reads must use the protected field.
	/// </summary>
	public float letterHalfHeight{ set{_letterHalfHeight=value;}}
	public string text {
		set {
		}
	}
	
	public abstract void CreateText();
}
