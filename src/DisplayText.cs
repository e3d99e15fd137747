using UnityEngine;

public class DisplayText : MonoBehaviour {
	public Transform myT;
	public GameObject myGO;
	/// <summary>
	/// Backing value for the text setter; the setter body is empty, so assigning text does not
	/// change it.
	/// </summary>
	public string _text;
	public string text{ set{
		}
	}

	public Color color
	{
		set{
           
		}
	}
	

	public void ChangeText(string text)
	{		
	}

	public void ChangeText()
	{
	}

	public void UpdateText()
	{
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
	/// Backing flag for rendererEnabled; the setter is empty, so it keeps its initial false.
	/// </summary>
	bool _renderer = false;
	public bool rendererEnabled 
	{
		set{
		}
	}
	
	
	// Use this for initialization
	void Awake () {
	}

	float currentLetterWorldStartX;
	float textureHeight;
	float textureWidth;
	public void Create()
	{	
	}

    public void ChangeAlignmentBeforeCreate(TextAnchor textAnchor)
    {
    }
}
