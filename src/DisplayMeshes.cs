using UnityEngine;

/// <summary>
/// Draws several pieces (MyMesh) as one mesh, on an object of its own. startTriIndex and
/// startVertexIndex hold where each sub mesh begins in the combined arrays.
/// </summary>
public class DisplayMeshes {

	public Renderer myR;
	public Transform myT;
	public GameObject myGO;
	public Mesh mesh;
	private int[] startTriIndex;
	private int[] startVertexIndex;
	public MyMesh[] myMeshes;
	private int totalPoint;
	private int totalTri;
	private int[] triangles;
	
	/// <summary>
	/// The meshes of the objects, each placed by its transform.
	/// </summary>
	public DisplayMeshes(Transform[] t, Material material)
	{
		MyMesh[] pieces = new MyMesh[t.Length];
		for (int i = 0; i < t.Length; i++)
		{
			pieces[i] = new MyMesh();
			pieces[i].Init(t[i].GetComponent<MeshFilter>().mesh, t[i]);
		}
		Create(pieces, material);
	}
	
	public DisplayMeshes(MyMesh[] myMesh, Material material)
	{
		Create(myMesh, material);
	}

	void Create(MyMesh[] myMesh, Material material)
	{
		myMeshes = myMesh;
		startVertexIndex = new int[myMesh.Length];
		startTriIndex = new int[myMesh.Length];
		totalPoint = 0;
		totalTri = 0;
		for (int i = 0; i < myMesh.Length; i++)
		{
			startVertexIndex[i] = totalPoint;
			startTriIndex[i] = totalTri;
			totalPoint += myMesh[i].oriVertices.Length;
			totalTri += myMesh[i].triangles.Length;
		}
		triangles = new int[totalTri];
		for (int i = 0; i < myMesh.Length; i++)
			for (int j = 0; j < myMesh[i].triangles.Length; j++)
				triangles[startTriIndex[i] + j] = myMesh[i].triangles[j] + startVertexIndex[i];

		myGO = new GameObject("DisplayMeshes");
		myT = myGO.transform;
		mesh = myGO.AddComponent<MeshFilter>().mesh;
		myR = myGO.AddComponent<MeshRenderer>();
		myR.material = material;
		UpdateVerticesAndColor();
		UpdateUV();
		mesh.triangles = triangles;
	}

	public void UpdateUV()
	{
		Vector2[] uv = new Vector2[totalPoint];
		for (int i = 0; i < myMeshes.Length; i++)
			myMeshes[i].uv.CopyTo(uv, startVertexIndex[i]);
		mesh.uv = uv;
	}

	/// <summary>
	/// Takes each piece's placed vertices and its colours.
	/// </summary>
	public void UpdateVerticesAndColor()
	{
		Vector3[] vertices = new Vector3[totalPoint];
		Color[] colors = new Color[totalPoint];
		for (int i = 0; i < myMeshes.Length; i++)
		{
			myMeshes[i].vertices.CopyTo(vertices, startVertexIndex[i]);
			myMeshes[i].colors.CopyTo(colors, startVertexIndex[i]);
		}
		mesh.vertices = vertices;
		mesh.colors = colors;
		mesh.RecalculateBounds();
	}
}
