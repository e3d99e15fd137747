using UnityEngine;


public class JText : JTextParent
{
	/// <summary>
	/// Defaults to 20; the property is write only.
	/// </summary>
	int _maxLength=20;
	public int maxLength
	{
		set{
			_maxLength=value;
		}
	}
	
	
	public Renderer myR;
	public Mesh mesh;
	
	void Awake ()
	{
	}

	public override void CreateText ()
	{
	}

	void CreateRects()
	{
	}

	public void Init()
	{
	}
}
