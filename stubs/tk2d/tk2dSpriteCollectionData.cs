// Stand-in for the 2D Toolkit plugin (tk2d): a sprite collection, its sprite names and shared material, nothing drawn.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
    /// <summary>Sprite names in id order; a sprite's id is its index here.</summary>
    public string[] spriteNames = new string[0];

    public Material material = new Material(Shader.Find("Standard"));

    /// <summary>The number of sprites.</summary>
    public int Count { get { return spriteNames.Length; } }

    /// <summary>The sprites' definitions in id order, each with its name.</summary>
    public tk2dSpriteDefinition[] spriteDefinitions { get { return Array.ConvertAll(spriteNames, n => new tk2dSpriteDefinition { name = n }); } }

    /// <summary>The id of the named sprite, or -1 when the collection has no sprite of that name.</summary>
    public int GetSpriteIdByName(string name)
    {
        return Array.IndexOf(spriteNames, name);
    }
}
