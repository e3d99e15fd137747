using UnityEngine;

public class VolumetricLightEffectV2
{
	private int verticesHalfLength;

	public MyMesh newMesh;

	public MyMesh pieceMesh;

	public float scale;

	public VolumetricLightEffectV2(MyMesh myMesh, Material mat = null)
	{
		
	}

	public void Update(Vector3 lightPosition)
	{
		
	}
}
