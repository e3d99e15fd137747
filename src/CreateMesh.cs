/*
 * Holds static scratch fields and a helper that flattens a transform.
 */
using UnityEngine;

public class CreateMesh
{
	public static Renderer tmpR=null;
	public static Mesh tmpMesh=null;
	public static MeshFilter tmpMeshFilter = null;
	public static GameObject tmpGO = null;
	protected static int[] newTriangles;

	public static void FreezeRectTransform(Transform t)
	{
		t.localScale= new Vector3(1,1,1);
		Vector3 rot = t.eulerAngles;
		// Keeps only the world z angle and drops any x and y tilt.
		t.rotation = Quaternion.Euler(0,0,rot.z);
	}

}
