using UnityEngine;

/// <summary>
/// Bitmap text with an object a letter, each a copy of the letter prefab (with a mesh). The glyphs
/// of templateString stand side by side at the bottom left of texture, templateStringHeight pixels
/// high; each ends where the next starts, the last at templateStringWidth.
/// </summary>
public class DisplayText : MonoBehaviour {
	public Transform myT;
	public GameObject myGO;
	public string _text;
	public string text{ set{
			ChangeText(value);
		}
	}

	public Color color
	{
		set{
			for (int i = 0; i < letter_R.Length; i++)
				letter_R[i].material.color = value;
		}
	}
	

	public void ChangeText(string text)
	{		
		_text = text;
		Create();
	}

	/// <summary>
	/// Builds the letters of _text again.
	/// </summary>
	public void ChangeText()
	{
		Create();
	}

	/// <summary>
	/// Lays the letters out again for the anchor and the spacing: each placed at its middle, with its
	/// glyph's quad. letterSpacing is in the texture's pixels.
	/// </summary>
	public void UpdateText()
	{
		float[] width = new float[letter_T.Length];
		float textWidth = 0;
		for (int i = 0; i < letter_T.Length; i++)
		{
			int glyph = templateString.IndexOf(_text[i]);
			float end = glyph + 1 < letterStartX.Length ? letterStartX[glyph + 1] : templateStringWidth;
			width[i] = glyph < 0 ? 0 : (end - letterStartX[glyph]) * _internalScale;
			textWidth += width[i] + (i > 0 ? letterSpacing * _internalScale : 0);
			letter_Mesh[i].uv = glyph < 0 ? new Vector2[4] : new Vector2[] {
				new Vector2(letterStartX[glyph] / textureWidth, 0), new Vector2(end / textureWidth, 0),
				new Vector2(letterStartX[glyph] / textureWidth, eachLetterHeight / textureHeight), new Vector2(end / textureWidth, eachLetterHeight / textureHeight) };
		}
		currentLetterWorldStartX = -textWidth * ((int)textAnchor % 3) / 2;
		float centerY = letterHalfHeight * ((int)textAnchor / 3 - 1);
		for (int i = 0; i < letter_T.Length; i++)
		{
			float halfWidth = width[i] / 2;
			letter_T[i].localPosition = new Vector3(currentLetterWorldStartX + halfWidth, centerY, 0);
			letter_Mesh[i].vertices = new Vector3[] { new Vector3(-halfWidth, -letterHalfHeight, 0), new Vector3(halfWidth, -letterHalfHeight, 0), new Vector3(-halfWidth, letterHalfHeight, 0), new Vector3(halfWidth, letterHalfHeight, 0) };
			letter_Mesh[i].triangles = new int[] { 0, 2, 1, 2, 3, 1 };
			letter_Mesh[i].RecalculateBounds();
			currentLetterWorldStartX += width[i] + letterSpacing * _internalScale;
		}
	}


	public Texture texture;
	public string templateString = "";
	/// <summary>
	/// Per letter start x in the template texture, one entry per character of templateString.
	/// </summary>
	public float[] letterStartX;
	public int templateStringWidth;
	public int templateStringHeight;
	public float letterSpacing;
	public GameObject letter;
	int eachLetterHeight;
	float _internalScale;
	
	public Material textMaterial;
	public float letterHalfHeight = 0.5f;
	public Transform[] letter_T;
	public Renderer[] letter_R;
	public Mesh[] letter_Mesh;
	public TextAnchor textAnchor;




	/// <summary>
	/// Starts false: letters show once rendererEnabled is set, and letters made later follow it.
	/// </summary>
	bool _renderer = false;
	public bool rendererEnabled 
	{
		set{
			_renderer = value;
			for (int i = 0; i < letter_R.Length; i++)
				letter_R[i].enabled = value;
		}
	}
	
	
	// Use this for initialization
	void Awake () {
		myT = transform;
		myGO = gameObject;
		textureWidth = texture.width;
		textureHeight = texture.height;
		eachLetterHeight = templateStringHeight;
		_internalScale = letterHalfHeight * 2 / eachLetterHeight;
		letter_T = new Transform[0];
		letter_R = new Renderer[0];
		letter_Mesh = new Mesh[0];
	}

	float currentLetterWorldStartX;
	float textureHeight;
	float textureWidth;
	/// <summary>
	/// Replaces the letters with a copy of the letter prefab for each character of _text, in
	/// textMaterial, then lays them out.
	/// </summary>
	public void Create()
	{	
		for (int i = 0; i < letter_T.Length; i++)
			Destroy(letter_T[i].gameObject);
		letter_T = new Transform[_text.Length];
		letter_R = new Renderer[_text.Length];
		letter_Mesh = new Mesh[_text.Length];
		for (int i = 0; i < _text.Length; i++)
		{
			GameObject letterGO = (GameObject)Instantiate(letter);
			letter_T[i] = letterGO.transform;
			letter_T[i].parent = myT;
			letter_R[i] = letterGO.renderer;
			letter_R[i].material = textMaterial;
			letter_R[i].enabled = _renderer;
			letter_Mesh[i] = letterGO.GetComponent<MeshFilter>().mesh;
		}
		UpdateText();
	}

    /// <summary>
    /// Sets the anchor the next Create lays the letters out by.
    /// </summary>
    public void ChangeAlignmentBeforeCreate(TextAnchor textAnchor)
    {
        this.textAnchor = textAnchor;
    }
}
