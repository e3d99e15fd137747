/*
 * Holds a sorting button's sprite, button and label.
 */
using UnityEngine;

public class SortingOptionButton : iMonoBehaviour
{
    float _padding;
    float _minWidth;

    public tk2dSprite button_Sprite;
    public Button button;
    public TextContent button_TC;
}
