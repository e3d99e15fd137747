using UnityEngine;

public class RotateMaskedShaderForMenu : MonoBehaviour
{
	Material sharedMat;
	bool inited = false;
	/// <summary>
	/// As RotateMaskedShader, with the object's own material.
	/// </summary>
	void Awake ()
	{
		sharedMat = renderer.sharedMaterial;
		inited = true;
	}
	// Update is called once per frame
	void Update ()
	{
		if (inited)
			sharedMat.SetFloat("_Rotation", transform.eulerAngles.z * Mathf.Deg2Rad);
	}
}
