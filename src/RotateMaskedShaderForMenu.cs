using UnityEngine;

public class RotateMaskedShaderForMenu : MonoBehaviour
{
	Material sharedMat;
	/// <summary>
	/// Stays false, since Awake is empty.
	/// </summary>
	bool inited = false;
	void Awake ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
