using UnityEngine;

public class JTextSeparate : JTextParent
{
	/// <summary>
	/// Per letter arrays, kept parallel by index.
	/// </summary>
	[HideInInspector]
	public Transform[] letter_T;			
	[HideInInspector]
	public Renderer[] letter_R;	
	[HideInInspector]
	public Mesh[] letter_Mesh;	
	
	public float internalScale = 1;
	
	public Color color {
		set {
		}
	}


	/// <summary>
	/// Starts false; the setter body is empty.
	/// </summary>
	bool _rendererEnabled = false;
	public bool enableRenderer {
		set {
		}
	}

	public override void CreateText ()
	{
    }

	public void ChangeAlignmentBeforeCreate(TextAnchor textAnchor)
	{
	}

	float currentLetterWorldStartX;

	public void Init ()
	{
	}

}
