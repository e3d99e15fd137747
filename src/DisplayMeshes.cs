using UnityEngine;

/// <summary>
/// startTriIndex and startVertexIndex hold where each sub mesh begins in the combined arrays.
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
	
	public DisplayMeshes(Transform[] t, Material material)
	{
	}
	
	public DisplayMeshes(MyMesh[] myMesh, Material material)
	{
	}

	public void UpdateUV()
	{
	}

	public void UpdateVerticesAndColor()
	{
	}
}
