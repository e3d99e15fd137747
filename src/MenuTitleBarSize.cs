/*
 * Sets a label's text and picks a sprite by name from one of two collections, chosen by
 * isStoryItem.
 */
using UnityEngine;

public class MenuTitleBarSize : MonoBehaviour {
    public Button button;
    public tk2dSprite sprite;
    /// <summary>
    /// For changing circles
    /// </summary>
	public tk2dSpriteCollectionData normalCollectionData;
    /// <summary>
    /// For changing circles && story items
    /// </summary>
    public tk2dSpriteCollectionData storyItemCollectionData;
	private TextContent _tc;

    /// <summary>
    /// Setter only; looks up the child "TextContent" on first use and reuses it afterwards.
    /// </summary>
    public string Text{
        set{
            if(_tc == null)
                _tc = transform.Find("TextContent").GetComponent<TextContent>();
            _tc.Text = value;
        }
    }

	public void Setup(string str, string spriteName = "", bool isStoryItem = false) {
		Text = str;
		
		sprite.collectionData = isStoryItem ? storyItemCollectionData : normalCollectionData;

        var spriteCount = sprite.collectionData.Count;
        // Scans every definition; when several share the name the last one wins, and with no match
        // the sprite index stays as it was.
        for (int index = 0; index < spriteCount; index++)
        {
            if (string.Equals(sprite.collectionData.spriteDefinitions[index].name, spriteName))
                sprite.SetSprite(index);
        }


        // The handler calls SendClick and does nothing with the result.
        button.onClick = btn => {
            if (btn.SendClick()) {
                
            }
        };
	}
}
