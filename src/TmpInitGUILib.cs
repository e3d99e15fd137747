using UnityEngine;

public class TmpInitGUILib : MonoBehaviour
{
	/// <summary>
	/// Sets up the GUI library on this object (the GUI camera).
	/// </summary>
	void Awake()
	{
		GetComponent<GUILib>().Init();
	}
}
