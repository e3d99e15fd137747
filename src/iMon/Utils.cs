using UnityEngine;

namespace iMon
{
	public static class Utils
	{
		/// <summary>
		/// A copy of the object.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			return Object.Instantiate(original);
		}
	}
}
