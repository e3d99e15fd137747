/*
 * A component that attaches a Status value to a GameObject.
 */
using UnityEngine;

public class StatusMono : MonoBehaviour{
	public Status status;
}
