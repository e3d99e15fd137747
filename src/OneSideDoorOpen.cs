using UnityEngine;

public class OneSideDoorOpen : MonoBehaviour
{
	public Animation a;
	public Transform door_T;
	public Transform mask_T;
	
	/// <summary>
	/// Whatever comes in from the door's front (its -z side) opens it: the door plays its animation
	/// and the mask that hid the way behind it goes.
	/// </summary>
	void OnTriggerEnter (Collider c)
	{
		if (door_T.InverseTransformPoint(c.transform.position).z < 0)
		{
			a.Play();
			mask_T.gameObject.SetActive(false);
		}
	}
}
