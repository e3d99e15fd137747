using UnityEngine;

public partial class MustKillTogether
{
	/// <summary>
	/// Horizontal spacing used by _ReInit to place the effect and the reborn monster.
	/// </summary>
	public float width;
}
