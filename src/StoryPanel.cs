/*
 * A button holding a story, its text, its panel objects, its sprites and its sprite collections.
 */
using UnityEngine;

public class StoryPanel : Button
{
    public TextContent tc;
    public Story story;
    public GameObject panel_Obj;
    public tk2dSpriteCollectionData[] Story_Collections;
    public tk2dSpriteCollectionData[] Story_Item_Collections;
    public tk2dSprite[] panel_Sprites;
    public GameObject p_extra;
}
