/*
 * Holds one sprite reference for a story item.
 */
using UnityEngine;

public class StoryItem : MonoBehaviour
{
    public tk2dSprite sprite;
}
