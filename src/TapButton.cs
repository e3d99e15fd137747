/// <summary>
/// A Button subtype that adds no members of its own.
/// </summary>
public class TapButton : Button{}
