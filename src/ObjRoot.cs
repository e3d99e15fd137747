using UnityEngine;

/// <summary>
/// The objects the overlays show: the stage-clear popup of the floor won.
/// </summary>
public static class ObjRoot
{
	public static GameObject stageClear;
}
