/*
 * Makes the last component to run Awake reachable through a static field.
 */
using UnityEngine;

public class CoroutineControl : MonoBehaviour
{
	public static CoroutineControl instance=null;
	void Awake ()
	{
		instance = this;
	}
}
