// Stand-in for the 2D Toolkit plugin (tk2d): the older animated sprite, a sprite of its own.
public class tk2dAnimatedSprite : tk2dSprite
{
}
