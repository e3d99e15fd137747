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
	/// <summary>
	/// The colour (row of the font) the text is built with; setting it builds the text again.
	/// </summary>
	public int fixedColor {
		set {
			_fixedColor = value;
			CreateText();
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
			_text = value;
			CreateText();
		}
	}
	
	public abstract void CreateText();

	/// <summary>
	/// Works out the text's first maxLetters letters in the current font and colour: each one's UVs
	/// and world width (_tmpUVArray, _tmpWidthArray), the width they take (usedWidth in the font's
	/// pixels, wWidth in the world) and, for the anchor, where the first starts
	/// (_currentLetterStartWorldX). A character the font lacks takes no room and shows nothing.
	/// Returns the number of letters.
	/// </summary>
	protected int PrepareLetters(int maxLetters)
	{
		if (_defaultUVArray == null)
			_defaultUVArray = new V2Array(4);
		JFont font = jFont[_currentFont];
		if (font.jFontColor == null || font.jFontColor.Length == 0)
			font.Init();
		_widthToWorldWidth = _letterHalfHeight * 2 / font.stringHeight * widthScale;
		_worldWidth = new float[font.widthInPixel.Length];
		for (int i = 0; i < _worldWidth.Length; i++)
			_worldWidth[i] = font.widthInPixel[i] * _widthToWorldWidth;

		string s = _text ?? "";
		int count = Mathf.Min(s.Length, maxLetters);
		_tmpUVArray = new V2Array[count];
		_tmpWidthArray = new float[count];
		usedWidth = 0;
		for (int i = 0; i < count; i++)
		{
			int glyph = font.templateString.IndexOf(s[i]);
			_tmpUVArray[i] = glyph < 0 ? _defaultUVArray : font.jFontColor[_fixedColor].uvArray[glyph];
			_tmpWidthArray[i] = glyph < 0 ? 0 : _worldWidth[glyph];
			usedWidth += glyph < 0 ? 0 : font.widthInPixel[glyph];
		}
		wWidth = usedWidth * _widthToWorldWidth;
		_currentLetterStartWorldX = -wWidth * ((int)textAnchor % 3) / 2;
		return count;
	}

	/// <summary>
	/// Where the letters' middle lies for the anchor: below the origin for an upper anchor, above it
	/// for a lower one.
	/// </summary>
	protected float letterCenterY {
		get { return _letterHalfHeight * ((int)textAnchor / 3 - 1); }
	}
}
