// Stand-in for the 2D Toolkit plugin (tk2d): a checkbox button whose state sprites share one collection.
using UnityEngine;

public class tk2dUIStateCheckbox : MonoBehaviour
{
    /// <summary>Points every sprite of the checkbox at the collection.</summary>
    public void SetCollectionData(tk2dSpriteCollectionData data)
    {
        foreach (var sprite in GetComponentsInChildren<tk2dSprite>(true))
            sprite.Collection = data;
    }
}
