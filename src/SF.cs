using UnityEngine;

//use this class to define common structs and functions.
public class SF {		
	/// <summary>
	/// Inclusive integer range; count is fixed when the range is built.
	/// </summary>
	public class MinMax {
		public int min;
		public int max;	
		public int count;	

		public MinMax(int min, int max) {
			this.min = min;
			this.max = max;
			// Both ends are counted. Example: min 3 and max 7 give count 5. Changing min or max
			// later does not update count.
			count = (this.max - this.min + 1);
		}
	}
}
