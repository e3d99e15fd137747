using UnityEngine;

/// <summary>
/// Light rays from several pieces, drawn as one mesh, from the light at lightPosT.
/// </summary>
public class VolumetricLightEffectControlV2
{
	public VolumetricLightEffectV2[] lightEffect;
	
	public DisplayMeshes displayMeshes;
	
	public Transform lightPosT;
	
	public VolumetricLightEffectControlV2(MyMesh[] pieceMeshes_in, Material mat, Transform lightPosT_in)
	{
		lightEffect = new VolumetricLightEffectV2[pieceMeshes_in.Length];
		MyMesh[] rays = new MyMesh[pieceMeshes_in.Length];
		for (int i = 0; i < pieceMeshes_in.Length; i++)
		{
			lightEffect[i] = new VolumetricLightEffectV2(pieceMeshes_in[i], mat);
			rays[i] = lightEffect[i].newMesh;
		}
		displayMeshes = new DisplayMeshes(rays, mat);
		lightPosT = lightPosT_in;
		Update();
	}
	
	private float _lightLength;
	/// <summary>
	/// How long the rays are.
	/// </summary>
	public float lightLength{
		set{
			_lightLength = value;
			for (int i = 0; i < lightEffect.Length; i++)
				lightEffect[i].scale = value;
		}
	}
	
	public void Update()
	{
		for (int i = 0; i < lightEffect.Length; i++)
			lightEffect[i].Update(lightPosT.position);
		displayMeshes.UpdateVerticesAndColor();
	}
	
	/// <summary>
	/// Fades the rays by deltaAlpha.
	/// </summary>
	public void ChangeDeltaAlpha(float deltaAlpha)
	{
		for (int i = 0; i < lightEffect.Length; i++)
			lightEffect[i].newMesh.ChangeDeltaAlpha(deltaAlpha);
		displayMeshes.UpdateVerticesAndColor();
	}
}
