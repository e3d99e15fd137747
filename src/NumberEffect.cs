using UnityEngine;

/// <summary>
/// The effects running on a number (running: how many).
/// </summary>
public class NumberEffect : MonoBehaviour
{
	public int running;
}
