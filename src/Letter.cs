using UnityEngine;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class Letter : MonoBehaviour
{
	public Mesh mesh;
	
	/// <summary>
	/// Makes the letter's quad, centred on it: vertex is its top right corner (half its width and
	/// height), uv the glyph's corners (bottom left, bottom right, top left, top right) in texture.
	/// </summary>
	public void init (Vector2[] uv, Vector3 vertex, Texture texture)
	{
		mesh = GetComponent<MeshFilter>().mesh;
		mesh.vertices = new Vector3[] { new Vector3(-vertex.x, -vertex.y, 0), new Vector3(vertex.x, -vertex.y, 0), new Vector3(-vertex.x, vertex.y, 0), vertex };
		mesh.uv = uv;
		mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		mesh.RecalculateBounds();
		renderer.material.mainTexture = texture;
	}
}
