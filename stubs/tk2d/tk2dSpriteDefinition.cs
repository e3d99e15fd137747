// Stand-in for the 2D Toolkit plugin (tk2d): one sprite's definition in a collection (its name).
public class tk2dSpriteDefinition
{
    public string name;
}
