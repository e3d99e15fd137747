/*
 * A serializable set of four floats; MaterialLib and MathLib read one as a UV rectangle in the
 * order left, bottom, right, top.
 */
using System;
using UnityEngine;

[Serializable]
public class Float4 {
	public float x = 0;
	public float y = 0;
	public float z = 0;
	public float w = 0;
	
	public Float4(float x, float y, float z, float w){
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}
	
	public Float4 () : this (0,0,0,0){
		
	}
}
