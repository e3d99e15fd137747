using UnityEngine;

/// <summary>
/// Each letter is a separate Letter component built from templateString: a copy of the letter
/// prefab. The glyphs are all one width and stand side by side at the bottom left of texture, in
/// templateStringWidth by templateStringHeight pixels; a letter is scaleY high.
/// </summary>
public class DisplayText_Briviria : MonoBehaviour {
	public string text = "";
	public Texture texture;
	public Material text_Mat;
	public string templateString="";
	public int templateStringWidth;
	public int templateStringHeight;
	public float letterSpacing = 0;
	public bool continuousUpdate = false;
	public GameObject letter;
	int eachLetterWidth;
	int eachLetterHeight;
	Letter[] letters;
	Transform myT;
	/// <summary>
	/// A letter's width, set in Awake from the glyphs' shape.
	/// </summary>
	float scaleX=0;
	float scaleY=1;
	/// <summary>
	/// Starts false: letters show once enableRenderer is set, and letters made later follow it.
	/// </summary>
	bool _enableRenderer = false;
	public bool enableRenderer{ set{
			_enableRenderer = value;
			for (int i = 0; i < letters.Length; i++)
				letters[i].renderer.enabled = value;
		}
	}

	public void changeText(string text)
	{
		this.text = text;
		changeText();
	}

	/// <summary>
	/// Replaces the letters with those of text.
	/// </summary>
	public void changeText()
	{
		for (int i = 0; i < letters.Length; i++)
			Destroy(letters[i].gameObject);
		createLetter();
	}

	// Use this for initialization
	void Awake ()
	{
		myT = transform;
		eachLetterWidth = templateStringWidth / templateString.Length;
		eachLetterHeight = templateStringHeight;
		scaleX = scaleY * eachLetterWidth / eachLetterHeight;
		createLetter();
	}

	/// <summary>
	/// A letter a character, left to right from this object, letterSpacing apart; a character
	/// that templateString lacks shows nothing.
	/// </summary>
	void createLetter ()
	{
		letters = new Letter[text.Length];
		float right = (float)eachLetterWidth / texture.width;
		float top = (float)eachLetterHeight / texture.height;
		for (int i = 0; i < text.Length; i++)
		{
			GameObject letterGO = (GameObject)Instantiate(letter);
			letterGO.transform.parent = myT;
			letterGO.transform.localPosition = new Vector3(i * (scaleX + letterSpacing) + scaleX / 2, 0, 0);
			letters[i] = letterGO.GetComponent<Letter>();
			letters[i].renderer.material = text_Mat;
			letters[i].renderer.enabled = _enableRenderer;
			int glyph = templateString.IndexOf(text[i]);
			float left = glyph * right;
			Vector2[] uv = glyph < 0 ? new Vector2[4] : new Vector2[] { new Vector2(left, 0), new Vector2(left + right, 0), new Vector2(left, top), new Vector2(left + right, top) };
			letters[i].init(uv, new Vector3(scaleX / 2, scaleY / 2, 0), texture);
		}
    }
}
