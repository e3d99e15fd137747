using UnityEngine;

/// <summary>
/// Each letter is a separate Letter component built from templateString.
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
	/// Starts at 0, so any width scaled by it is zero until it is set.
	/// </summary>
	float scaleX=0;
	float scaleY=1;
	bool _enableRenderer = false;
	public bool enableRenderer{ set{
		}
	}

	public void changeText(string text)
	{
	}

	public void changeText()
	{
	}

	// Use this for initialization
	void Awake ()
	{
	}

	void createLetter ()
	{
    }
}
