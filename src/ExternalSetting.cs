/// <summary>
/// Build settings: the library in-app purchases go through.
/// </summary>
public static class ExternalSetting
{
	public enum Library
	{
		TOS
	}

	public static Library LIBRARY = Library.TOS;
}
