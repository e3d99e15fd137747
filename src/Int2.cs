/*
 * A serializable pair of ints, x and y, both zero by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Int2{
	public int x = 0;
	public int y = 0;
	
	public Int2(int x, int y){
		this.x = x;
		this.y = y;
	}
	
	public Int2() : this (0,0){
		
	}
}
