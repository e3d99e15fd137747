using UnityEngine;

/// <summary>
/// A piece of mesh kept as arrays, to be drawn with others in one mesh (DisplayMeshes): its own
/// vertices about its pivot (oriVertices) and as placed (vertices), its colours and UVs.
/// </summary>
public class MyMesh {

	public int[] triangles;
	private Mesh mesh=null;
	public Vector3[] oriVertices;
	public Vector3[] vertices;
	public Color[] colors;
	public Vector2[] uv;
	private Transform t;
	private Vector3 pivotPoint;
	
	/// <summary>
	/// Two overloads: one reads an existing mesh and transform, the other takes raw arrays and a
	/// pivot point.
	/// </summary>
	public void Init(Mesh mesh, Transform t)
	{
		this.mesh = mesh;
		this.t = t;
		Color[] meshColors = mesh.colors;
		if (meshColors.Length != mesh.vertices.Length)
		{
			meshColors = new Color[mesh.vertices.Length];
			for (int i = 0; i < meshColors.Length; i++)
				meshColors[i] = UnityEngine.Color.white;
		}
		Init(mesh.vertices, meshColors, mesh.triangles, mesh.uv, Vector3.zero);
	}
	
	public void Init(Vector3[] vertices, Color[] colors, int[] triangles, Vector2[] uv, Vector3 pivotPoint)
	{
		oriVertices = vertices;
		this.colors = colors;
		this.triangles = triangles;
		this.uv = uv;
		this.pivotPoint = pivotPoint;
		this.vertices = new Vector3[vertices.Length];
		SetTransform();
	}

	/// <summary>
	/// Places the vertices: through the transform (into the world) when the piece has one, else at
	/// the pivot point.
	/// </summary>
	public void SetTransform ()
	{
		for (int i = 0; i < oriVertices.Length; i++)
			vertices[i] = t != null ? t.TransformPoint(oriVertices[i]) : oriVertices[i] + pivotPoint;
	}


	public void ChangeDeltaAlpha(float deltaAlpha)
	{
		for (int i = 0; i < colors.Length; i++)
			colors[i].a = Mathf.Clamp01(colors[i].a + deltaAlpha);
		if (mesh != null)
			mesh.colors = colors;
	}

	private void ColorWithoutAlpha(Color color)
	{
		for (int i = 0; i < colors.Length; i++)
			colors[i] = new Color(color.r, color.g, color.b, colors[i].a);
	}

	/// <summary>
	/// A method named Color here shadows the UnityEngine Color type inside this class, so type uses
	/// need qualifying.
	/// </summary>
	private void Color(Color color)
	{
		for (int i = 0; i < colors.Length; i++)
			colors[i] = color;
	}
}
