namespace M4u
{
	/// What an offer shown to the player is for.
	public enum Purpose
	{
		GetGold
	}
}
