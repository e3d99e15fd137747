/// <summary>
/// The game's constant names.
/// </summary>
public static class CONST
{
	/// <summary>
	/// The keys of the items a view's data keeps: the monster profile's data, and flags, numbers,
	/// texts, icons and pictures by their kind and place.
	/// </summary>
	public enum VIEW_DATA
	{
		MONSTER_PROFILE_DATA,
		_BOOL__1,
		_BOOL__2,
		_BOOL__3,
		_BOOL__4,
		_BOOL__5,
		_INT___3,
		_LONG__1,
		_LONG__2,
		_LONG__3,
		_LONG__4,
		_LONG__5,
		_LONG__6,
		_BYTE_2,
		_TEXTURE_2D__1,
		_TEXTURE_2D__2,
		_STRING_3,
		_STRING_4,
		_STRING_5,
		_STRING_6,
		_STRING_7,
		_STRING_8,
	}
}
