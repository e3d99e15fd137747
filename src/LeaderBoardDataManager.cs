using UnityEngine;

/// <summary>
/// The friends' ranking's shared data: the texture the players' main icons are drawn from.
/// </summary>
public class LeaderBoardDataManager
{
	public static readonly LeaderBoardDataManager instance = new LeaderBoardDataManager();

	public Texture2D _characterTexture2D;
}
