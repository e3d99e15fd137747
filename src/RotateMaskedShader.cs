using UnityEngine;

public class RotateMaskedShader : MonoBehaviour
{
	Material sharedMat;
	/// <summary>
	/// Stays false until Init is given a material.
	/// </summary>
	bool inited = false;

	public void Init(Material mat)
	{
		sharedMat = mat;
		inited = true;
	}
	
	/// <summary>
	/// Gives the masked shader the object's turn (radians about z, "_Rotation"), so the mask can
	/// turn with it.
	/// </summary>
	void Update ()
	{
		if (inited)
			sharedMat.SetFloat("_Rotation", transform.eulerAngles.z * Mathf.Deg2Rad);
	}
}
