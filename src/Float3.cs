/*
 * A serializable triple of floats, x, y and z, all zero when built without arguments.
 */
using System;
using UnityEngine;

[Serializable]
public class Float3{
	public float x = 0;
	public float y = 0;
	public float z = 0;
	
	public Float3(float x, float y, float z){
		this.x = x;
		this.y = y;
		this.z = z;
	}
	
	public Float3() : this (0,0,0){
		
	}
}
