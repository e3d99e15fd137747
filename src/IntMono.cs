/*
 * A component holding one int, x, set in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class IntMono : MonoBehaviour{
	public int x = 0;
}
