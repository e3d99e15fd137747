using UnityEngine;

/// <summary>
/// Light rays from a piece of mesh: its vertices twice over, the second set pushed away from the
/// light by scale and faded out, joined edge by edge.
/// </summary>
public class VolumetricLightEffect
{
	private int verticesHalfLength;
	
	public Mesh newMesh;
	
	private MeshFilter newMeshFilter;
	
	private GameObject myGO;
	private Transform myT;

	private float scale;
	
	public VolumetricLightEffect()
	{
		
	}

	/// <summary>
	/// Makes the rays of t's mesh on a child of t, in mat (by default t's material).
	/// </summary>
	public void Init(Transform t, Material mat = null)
	{
		Mesh pieceMesh = t.GetComponent<MeshFilter>().mesh;
		myGO = new GameObject("VolumetricLight");
		myT = myGO.transform;
		myT.parent = t;
		myT.localPosition = Vector3.zero;
		myT.localRotation = Quaternion.identity;
		myT.localScale = Vector3.one;
		newMeshFilter = myGO.AddComponent<MeshFilter>();
		myGO.AddComponent<MeshRenderer>().material = mat != null ? mat : t.renderer.material;
		newMesh = newMeshFilter.mesh;
		verticesHalfLength = pieceMesh.vertices.Length;
		scale = 1;
		Vector3[] vertices = new Vector3[verticesHalfLength * 2];
		Vector2[] uv = new Vector2[verticesHalfLength * 2];
		Color[] colors = new Color[verticesHalfLength * 2];
		for (int i = 0; i < verticesHalfLength; i++)
		{
			vertices[i] = vertices[i + verticesHalfLength] = pieceMesh.vertices[i];
			uv[i] = uv[i + verticesHalfLength] = pieceMesh.uv[i];
			colors[i] = Color.white;
			colors[i + verticesHalfLength] = new Color(1, 1, 1, 0);
		}
		newMesh.vertices = vertices;
		newMesh.uv = uv;
		newMesh.colors = colors;
		newMesh.triangles = RayTriangles(pieceMesh.triangles, verticesHalfLength);
	}
	
	/// <summary>
	/// Points the rays away from the light (a world position).
	/// </summary>
	public void Update(Vector3 lightPosition)
	{
		Vector3 light = myT.InverseTransformPoint(lightPosition);
		Vector3[] vertices = newMesh.vertices;
		for (int i = 0; i < verticesHalfLength; i++)
			vertices[i + verticesHalfLength] = vertices[i] + (vertices[i] - light).normalized * scale;
		newMesh.vertices = vertices;
		newMesh.RecalculateBounds();
	}

	/// <summary>
	/// A quad from each edge of the piece's triangles to the same edge among the pushed vertices
	/// (halfLength on).
	/// </summary>
	public static int[] RayTriangles(int[] pieceTriangles, int halfLength)
	{
		int[] triangles = new int[pieceTriangles.Length * 6];
		for (int i = 0; i < pieceTriangles.Length; i++)
		{
			int a = pieceTriangles[i];
			int b = pieceTriangles[i % 3 == 2 ? i - 2 : i + 1];
			int[] quad = { a, b + halfLength, b, a, a + halfLength, b + halfLength };
			quad.CopyTo(triangles, i * 6);
		}
		return triangles;
	}
}
