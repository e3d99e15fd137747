/*
 * A serializable triple of ints, x, y and z, all zero when built without arguments.
 */
using System;
using UnityEngine;

[Serializable]
public class Int3{
	public int x = 0;
	public int y = 0;
	public int z = 0;
	
	public Int3(int x, int y, int z){
		this.x = x;
		this.y = y;
		this.z = z;
	}
	
	public Int3() : this (0,0,0){
		
	}
}
