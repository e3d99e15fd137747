/// <summary>
/// A player's data as the server answers a query about them: their platform profile.
/// </summary>
public class U8SFSObject
{
	public TencentProfile profile;
}
