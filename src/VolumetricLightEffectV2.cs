using UnityEngine;

/// <summary>
/// Light rays from a piece (MyMesh), kept as a piece (newMesh) to be drawn with others
/// (VolumetricLightEffectControlV2); as VolumetricLightEffect, the rays are scale long.
/// </summary>
public class VolumetricLightEffectV2
{
	private int verticesHalfLength;

	public MyMesh newMesh;

	public MyMesh pieceMesh;

	public float scale;

	public VolumetricLightEffectV2(MyMesh myMesh, Material mat = null)
	{
		pieceMesh = myMesh;
		verticesHalfLength = myMesh.vertices.Length;
		scale = 1;
		Vector3[] vertices = new Vector3[verticesHalfLength * 2];
		Vector2[] uv = new Vector2[verticesHalfLength * 2];
		Color[] colors = new Color[verticesHalfLength * 2];
		for (int i = 0; i < verticesHalfLength; i++)
		{
			vertices[i] = vertices[i + verticesHalfLength] = myMesh.vertices[i];
			uv[i] = uv[i + verticesHalfLength] = myMesh.uv[i];
			colors[i] = myMesh.colors[i];
			colors[i + verticesHalfLength] = new Color(colors[i].r, colors[i].g, colors[i].b, 0);
		}
		newMesh = new MyMesh();
		newMesh.Init(vertices, colors, VolumetricLightEffect.RayTriangles(myMesh.triangles, verticesHalfLength), uv, Vector3.zero);
	}

	/// <summary>
	/// Points the rays away from the light, from where the piece is now.
	/// </summary>
	public void Update(Vector3 lightPosition)
	{
		for (int i = 0; i < verticesHalfLength; i++)
		{
			Vector3 near = pieceMesh.vertices[i];
			newMesh.vertices[i] = near;
			newMesh.vertices[i + verticesHalfLength] = near + (near - lightPosition).normalized * scale;
		}
	}
}
