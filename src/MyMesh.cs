using UnityEngine;

public class MyMesh {

	public int[] triangles;
	private Mesh mesh=null;
	
	/// <summary>
	/// Two overloads: one reads an existing mesh and transform, the other takes raw arrays and a
	/// pivot point.
	/// </summary>
	public void Init(Mesh mesh, Transform t)
	{
	}
	
	public void Init(Vector3[] vertices, Color[] colors, int[] triangles, Vector2[] uv, Vector3 pivotPoint)
	{
	}

	public void SetTransform ()
	{
	}


	public void ChangeDeltaAlpha(float deltaAlpha)
	{
	}

	private void ColorWithoutAlpha(Color color)
	{
	}

	/// <summary>
	/// A method named Color here shadows the UnityEngine Color type inside this class, so type uses
	/// need qualifying.
	/// </summary>
	private void Color(Color color)
	{
	}
}
