// Stand-in for the 2D Toolkit plugin (tk2d): a sprite, picked from its collection by id or name; nothing drawn.
using UnityEngine;

public class tk2dSprite : tk2dBaseSprite
{
    public tk2dSpriteCollectionData Collection;

    public int spriteId;

    /// <summary>The current sprite's name; setting it switches sprites like SetSprite.</summary>
    public string spriteName
    {
        get { return Collection == null || spriteId >= Collection.spriteNames.Length ? null : Collection.spriteNames[spriteId]; }
        set { SetSprite(value); }
    }

    /// <summary>What the game keeps with the sprite.</summary>
    public object userData;

    /// <summary>The sprite's bounds in its own space: a unit square, the art being blank.</summary>
    public Bounds GetBounds()
    {
        return new Bounds(Vector3.zero, Vector3.one);
    }

    /// <summary>The collection instance the sprite draws from; the stand-in shares one collection object.</summary>
    public tk2dSpriteCollectionData collectionInst { get { return Collection; } }

    /// <summary>The sprite's collection, under its older name.</summary>
    public tk2dSpriteCollectionData spriteCollection { get { return Collection; } set { Collection = value; } }

    /// <summary>The sprite's collection, under the name the game's title bar uses.</summary>
    public tk2dSpriteCollectionData collectionData { get { return Collection; } set { Collection = value; } }

    /// <summary>Switches to the sprite of that id in the current collection.</summary>
    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    /// <summary>Switches to the named sprite of the current collection; false when there is no such sprite.</summary>
    public bool SetSprite(string spriteName)
    {
        if (Collection == null) return false;
        int id = Collection.GetSpriteIdByName(spriteName);
        if (id < 0) return false;
        spriteId = id;
        return true;
    }

    public void SetOverlayTexture(Texture2D texture, bool keepRatio)
    {
    }
}
