using UnityEngine;


/// <summary>
/// Bitmap text in one mesh: a quad a letter, maxLength quads in all.
/// </summary>
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class JText : JTextParent
{
	/// <summary>
	/// Defaults to 20; the property is write only.
	/// </summary>
	int _maxLength=20;
	public int maxLength
	{
		set{
			_maxLength=value;
		}
	}
	
	
	public Renderer myR;
	public Mesh mesh;
	
	void Awake ()
	{
		Init();
	}

	/// <summary>
	/// Puts the text's letters side by side in the mesh, in the font's material; the quads past the
	/// text are left empty.
	/// </summary>
	public override void CreateText ()
	{
		if (mesh.vertices.Length != _maxLength * 4)
			CreateRects();
		int count = PrepareLetters(_maxLength);
		myR.material = jFont[_currentFont].text_Mat;
		Vector3[] vertices = new Vector3[_maxLength * 4];
		Vector2[] uv = new Vector2[_maxLength * 4];
		float bottom = letterCenterY - _letterHalfHeight;
		float top = letterCenterY + _letterHalfHeight;
		for (int i = 0; i < count; i++)
		{
			float right = _currentLetterStartWorldX + _tmpWidthArray[i];
			vertices[i * 4] = new Vector3(_currentLetterStartWorldX, bottom, 0);
			vertices[i * 4 + 1] = new Vector3(right, bottom, 0);
			vertices[i * 4 + 2] = new Vector3(_currentLetterStartWorldX, top, 0);
			vertices[i * 4 + 3] = new Vector3(right, top, 0);
			System.Array.Copy(_tmpUVArray[i].value, 0, uv, i * 4, 4);
			_currentLetterStartWorldX = right;
		}
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.RecalculateBounds();
	}

	/// <summary>
	/// The mesh's maxLength empty quads, two triangles each.
	/// </summary>
	void CreateRects()
	{
		mesh.vertices = new Vector3[_maxLength * 4];
		mesh.uv = new Vector2[_maxLength * 4];
		int[] triangles = new int[_maxLength * 6];
		for (int i = 0; i < _maxLength; i++)
		{
			triangles[i * 6] = i * 4;
			triangles[i * 6 + 1] = i * 4 + 2;
			triangles[i * 6 + 2] = i * 4 + 1;
			triangles[i * 6 + 3] = i * 4 + 2;
			triangles[i * 6 + 4] = i * 4 + 3;
			triangles[i * 6 + 5] = i * 4 + 1;
		}
		mesh.triangles = triangles;
	}

	public void Init()
	{
		myT = transform;
		myGO = gameObject;
		myR = renderer;
		mesh = GetComponent<MeshFilter>().mesh;
		CreateRects();
	}
}
