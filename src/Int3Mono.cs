/*
 * A component holding three ints, x, y and z, set in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class Int3Mono : MonoBehaviour{
	public int x = 0;
	public int y = 0;
	public int z = 0;
}
