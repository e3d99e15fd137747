/*
 * A serializable pair of floats, x and y, both zero by default.
 */
using System;
using UnityEngine;

[Serializable]
public class Float2{
	public float x = 0;
	public float y = 0;
	
	public Float2 (float x, float y){
		this.x = x;
		this.y = y;
	}
	
	public Float2 (): this (0,0){
		
	}
}
