using UnityEngine;

public class TmpInitGUILib : MonoBehaviour
{
	void Awake()
	{
		
	}
}
