using UnityEngine;

public class Letter : MonoBehaviour
{
	public Mesh mesh;
	
	/// <summary>
	/// uv, vertex and texture are passed in, but the body is empty.
	/// </summary>
	public void init (Vector2[] uv, Vector3 vertex, Texture texture)
	{
	}
}
