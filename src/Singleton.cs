using UnityEngine;

/// <summary>
/// Objects the whole game shares: the pool the rows take their card icons from.
/// </summary>
public static class Singleton
{
	public static readonly IconPool iconPool = new IconPool();

	public class IconPool
	{
		/// <summary>
		/// A card icon under parent.
		/// </summary>
		public GridViewDataCardIcon Pop(Transform parent)
		{
			return NGUITools.AddChild(parent.gameObject, Core.instance.importGlobalPrefab.GridViewDataCardIcon).GetComponent<GridViewDataCardIcon>();
		}
	}
}
