/*
 * Declares only static scratch fields, which all code shares.
 */
using UnityEngine;

public class CreateRect
{
	public static GameObject tmpGO = null;
	public static Renderer tmpR=null;
	public static Mesh tmpMesh=null;
	protected static int[] newTriangles;
}
