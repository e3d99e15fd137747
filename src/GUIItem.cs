/*
 * Holds a GUI item's height with its Transform and GameObject.
 */
using UnityEngine;

public class GUIItem
{
	public float height;
	public Transform	myT;
	public GameObject	myGO;

}
