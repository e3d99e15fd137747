/*
 * A serializable group of four ints; the three-argument and empty constructors leave w at zero,
 * and Lib.Save writes one as "x,y,z,w".
 */
using System;
using UnityEngine;

[Serializable]
public class Int4{
	public int x = 0;
	public int y = 0;
	public int z = 0;
	public int w = 0;
	
	public Int4(int x, int y, int z, int w){
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}
	
	public Int4(int x, int y, int z){
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = 0;
	}
	
	public Int4() : this (0,0,0,0){
		
	}
}
