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
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
