namespace Match3
{
	/// <summary>
	/// An entry of the pool the dropping gems come from (GemAI.gemPool): an element (its colour) and
	/// its weight.
	/// </summary>
	public class GemColorType
	{
		public int color;
		public int weight;

		public GemColorType(int color, int weight)
		{
			this.color = color;
			this.weight = weight;
		}
	}
}
