using UnityEngine;

public class ModifyMesh : MonoBehaviour
{

	//Apply an arbitrary offset to a mesh's vertices for pivot point modification.
	public static void ChangePivotPoint (Mesh mesh, Vector3 offset)
	{
	}
	
	//basic translation
	public static void AddOffset (Mesh mesh, Vector3 v3)
	{
	}
	
	//Rotate mesh around a pivot point
	public static void RotateAround (Mesh mesh, Vector3 pivotoint, Quaternion rotation)
	{
	}
	
	/// <summary>
	/// Like the other helpers here, the body is empty and calling it has no effect.
	/// </summary>
	public static void FlipHorizontal (Mesh mesh)
	{
	}
	
	public static void FreezeScale(Transform t)
	{
	}

	public static void FreezeRotation(Transform t)
	{
	}
	public static void FreezeLocalTransform(Transform t)
	{
	}

	public static void ChangeAlpha(Mesh mesh, float deltaAlpha)
	{

	}

	public static void FromTK2DMesh(Transform t)
	{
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
