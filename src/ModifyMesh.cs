using UnityEngine;

public class ModifyMesh : MonoBehaviour
{

	//Apply an arbitrary offset to a mesh's vertices for pivot point modification.
	//The pivot moves to offset, so the vertices move the other way.
	public static void ChangePivotPoint (Mesh mesh, Vector3 offset)
	{
		AddOffset(mesh, -offset);
	}
	
	//basic translation
	public static void AddOffset (Mesh mesh, Vector3 v3)
	{
		Vector3[] vertices = mesh.vertices;
		for (int i = 0; i < vertices.Length; i++)
			vertices[i] += v3;
		mesh.vertices = vertices;
		mesh.RecalculateBounds();
	}
	
	//Rotate mesh around a pivot point
	public static void RotateAround (Mesh mesh, Vector3 pivotoint, Quaternion rotation)
	{
		Vector3[] vertices = mesh.vertices;
		for (int i = 0; i < vertices.Length; i++)
			vertices[i] = pivotoint + rotation * (vertices[i] - pivotoint);
		mesh.vertices = vertices;
		mesh.RecalculateBounds();
	}
	
	/// <summary>
	/// Mirrors the mesh left to right; the triangles turn round so they still face the camera.
	/// </summary>
	public static void FlipHorizontal (Mesh mesh)
	{
		Vector3[] vertices = mesh.vertices;
		for (int i = 0; i < vertices.Length; i++)
			vertices[i].x = -vertices[i].x;
		int[] triangles = mesh.triangles;
		for (int i = 0; i < triangles.Length; i += 3)
			ArrayLib.Switch(ref triangles[i + 1], ref triangles[i + 2]);
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.RecalculateBounds();
	}
	
	/// <summary>
	/// The Freeze methods put the transform's local scale, rotation or both with the position into
	/// its mesh, and set them back to none; the object looks the same.
	/// </summary>
	public static void FreezeScale(Transform t)
	{
		Freeze(t, Matrix4x4.TRS(Vector3.zero, Quaternion.identity, t.localScale));
		t.localScale = Vector3.one;
	}

	public static void FreezeRotation(Transform t)
	{
		Freeze(t, Matrix4x4.TRS(Vector3.zero, t.localRotation, Vector3.one));
		t.localRotation = Quaternion.identity;
	}
	public static void FreezeLocalTransform(Transform t)
	{
		Freeze(t, Matrix4x4.TRS(t.localPosition, t.localRotation, t.localScale));
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
	}

	static void Freeze(Transform t, Matrix4x4 matrix)
	{
		Mesh mesh = t.GetComponent<MeshFilter>().mesh;
		Vector3[] vertices = mesh.vertices;
		for (int i = 0; i < vertices.Length; i++)
			vertices[i] = matrix.MultiplyPoint3x4(vertices[i]);
		mesh.vertices = vertices;
		mesh.RecalculateBounds();
	}

	public static void ChangeAlpha(Mesh mesh, float deltaAlpha)
	{
		Color[] colors = mesh.colors;
		for (int i = 0; i < colors.Length; i++)
			colors[i].a = Mathf.Clamp01(colors[i].a + deltaAlpha);
		mesh.colors = colors;
	}

	/// <summary>
	/// Keeps the 2D Toolkit sprite's mesh as the object's own and drops the sprite, so the mesh can be
	/// changed freely.
	/// </summary>
	public static void FromTK2DMesh(Transform t)
	{
		MeshFilter meshFilter = t.GetComponent<MeshFilter>();
		meshFilter.mesh = meshFilter.mesh;
		Destroy(t.GetComponent<tk2dBaseSprite>());
	}
	#region _JMesh
	public static void TrimMesh(Transform t, int xPortion, int yPortion, bool containLessArea = true)
	{
	}
	
	/// <summary>
	/// numOfTrue is static, so it is shared across every MeshInfo rather than kept per instance.
	/// </summary>
	public class MeshInfo {
		private static int numOfTrue=0;

		public int[] triangles;
		public bool toBeUsed;

		public void PrepareReadColor()
		{
		}
	}
	#endregion
}
