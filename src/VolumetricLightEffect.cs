using UnityEngine;

public class VolumetricLightEffect
{
	private int verticesHalfLength;
	
	public Mesh newMesh;
	
	private MeshFilter newMeshFilter;
	
	private GameObject myGO;
	private Transform myT;

	private float scale;
	
	public VolumetricLightEffect()
	{
		
	}

	public void Init(Transform t, Material mat = null)
	{
		
	}
	
	public void Update(Vector3 lightPosition)
	{
		
	}
}
