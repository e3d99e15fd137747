using UnityEngine;

public class VolumetricLightEffectControlV2
{
	public VolumetricLightEffectV2[] lightEffect;
	
	public DisplayMeshes displayMeshes;
	
	public Transform lightPosT;
	
	public VolumetricLightEffectControlV2(MyMesh[] pieceMeshes_in, Material mat, Transform lightPosT_in)
	{
		
	}
	
	private float _lightLength;
	public float lightLength{
		set{
		}
	}
	
	public void Update()
	{
		
	}
	
	public void ChangeDeltaAlpha(float deltaAlpha)
	{
		
	}
}
