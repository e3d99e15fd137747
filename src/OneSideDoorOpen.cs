using UnityEngine;

public class OneSideDoorOpen : MonoBehaviour
{
	public Animation a;
	public Transform door_T;
	public Transform mask_T;
	
	/// <summary>
	/// Fires on any collider entering the trigger.
	/// </summary>
	void OnTriggerEnter (Collider c)
	{
	}
}
