using UnityEngine;

public class RotateMaskedShaderForMenu : MonoBehaviour
{
	Material sharedMat;
	/// <summary>
	/// Set once Awake has the object's own material (as RotateMaskedShader's Init).
	/// </summary>
	bool inited = false;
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
