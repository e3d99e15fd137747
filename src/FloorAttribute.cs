/// <summary>
/// An empty class with no fields or methods, so an instance carries no data.
/// </summary>
public class FloorAttribute
{
}
