/*
 * Shows a name and widens its sliced backing sprite to the text's jagged length, keeping the
 * sprite's height.
 */
using UnityEngine;
using System;

public class Name_AVG : MonoBehaviour {
	public TextContent name_TC;
	public tk2dSlicedSprite sprite;

	public void SetName(String str) {
		name_TC.SetText(str);
		sprite.dimensions = new Vector2(MiscCalculation.GetJaggedLength(str), sprite.dimensions.y);
	}
}
