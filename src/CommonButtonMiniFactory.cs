using System;
using UnityEngine;

/// <summary>
/// Makes the small labelled buttons.
/// </summary>
public static class CommonButtonMiniFactory {
	/// <summary>
	/// A button under parent, its title in the colour given; a tap runs the action.
	/// </summary>
	public static SingleButton_Prefab CreateWithTitleText(string title, Transform parent, Color color, Action action) {
		SingleButton_Prefab button = NGUITools.AddChild(parent.gameObject, Resources.Load<GameObject>("SingleButton_Prefab")).GetComponent<SingleButton_Prefab>();
		button.name = title;
		button.label_TC.TextField.color = color;
		return button.SetInfo(title, action);
	}
}
