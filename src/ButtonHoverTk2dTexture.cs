/*
 * Has no code; its attributes make Unity add a tk2dSprite and a Button.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dSprite))]
[RequireComponent(typeof (Button))]
public class ButtonHoverTk2dTexture : MonoBehaviour
{
}
