/*
 * One group built by GUILib: its parent object, its children, and its slot among shown groups (-1
 * when not shown).
 */
using UnityEngine;

public class GUIGroup
{
	public Transform parentT;
	public GameObject parentGO;
	public GameObject[] gameObjects;
	public int gameObjectsCounter;
	
	public int enabledArrayPos;
	
	public bool isEnabled;
}
