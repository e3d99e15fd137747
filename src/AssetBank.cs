/// <summary>
/// Declares a class with no members, fields or behaviour.
/// </summary>
public class AssetBank
{
}
