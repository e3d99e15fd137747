using UnityEngine;

/// <summary>
/// Bitmap text with an object a letter (letter_T, a child named after its index), so each letter
/// can move on its own; its mesh is centred on it.
/// </summary>
public class JTextSeparate : JTextParent
{
	/// <summary>
	/// Per letter arrays, kept parallel by index.
	/// </summary>
	[HideInInspector]
	public Transform[] letter_T;			
	[HideInInspector]
	public Renderer[] letter_R;	
	[HideInInspector]
	public Mesh[] letter_Mesh;	
	
	/// <summary>
	/// Scales the letters and their spacing inside the text, leaving the letters' own scale at 1.
	/// </summary>
	public float internalScale = 1;
	
	public Color color {
		set {
		}
	}


	/// <summary>
	/// Starts false: letters show once enableRenderer is set, and letters made later follow it.
	/// </summary>
	bool _rendererEnabled = false;
	public bool enableRenderer {
		set {
			_rendererEnabled = value;
			for (int i = 0; i < letter_R.Length; i++)
				letter_R[i].enabled = value;
		}
	}

	/// <summary>
	/// Makes the letter objects the text needs, places each at its letter's middle with its glyph,
	/// and hides those past the text.
	/// </summary>
	public override void CreateText ()
	{
		int count = PrepareLetters(int.MaxValue);
		if (letter_T.Length < count)
		{
			int made = letter_T.Length;
			System.Array.Resize(ref letter_T, count);
			System.Array.Resize(ref letter_R, count);
			System.Array.Resize(ref letter_Mesh, count);
			for (int i = made; i < count; i++)
			{
				GameObject letterGO = new GameObject(i.ToString());
				letter_T[i] = letterGO.transform;
				letter_T[i].parent = myT;
				letter_T[i].localPosition = Vector3.zero;
				letter_Mesh[i] = letterGO.AddComponent<MeshFilter>().mesh;
				letter_Mesh[i].triangles = new int[] { 0, 2, 1, 2, 3, 1 };
				letter_R[i] = letterGO.AddComponent<MeshRenderer>();
				letter_R[i].enabled = _rendererEnabled;
			}
		}
		currentLetterWorldStartX = _currentLetterStartWorldX;
		float halfHeight = _letterHalfHeight * internalScale;
		for (int i = 0; i < letter_T.Length; i++)
		{
			letter_T[i].gameObject.SetActive(i < count);
			if (i >= count)
				continue;
			float halfWidth = _tmpWidthArray[i] / 2 * internalScale;
			letter_T[i].localPosition = new Vector3(currentLetterWorldStartX * internalScale + halfWidth, letterCenterY * internalScale, 0);
			letter_Mesh[i].vertices = new Vector3[] { new Vector3(-halfWidth, -halfHeight, 0), new Vector3(halfWidth, -halfHeight, 0), new Vector3(-halfWidth, halfHeight, 0), new Vector3(halfWidth, halfHeight, 0) };
			letter_Mesh[i].uv = _tmpUVArray[i].value;
			letter_Mesh[i].RecalculateBounds();
			letter_R[i].material = jFont[_currentFont].text_Mat;
			currentLetterWorldStartX += _tmpWidthArray[i];
		}
    }

	/// <summary>
	/// Sets the anchor the next text is laid out by.
	/// </summary>
	public void ChangeAlignmentBeforeCreate(TextAnchor textAnchor)
	{
		this.textAnchor = textAnchor;
	}

	float currentLetterWorldStartX;

	public void Init ()
	{
		myT = transform;
		myGO = gameObject;
		letter_T = new Transform[0];
		letter_R = new Renderer[0];
		letter_Mesh = new Mesh[0];
	}

}
