using UnityEngine;

/// <summary>
/// The left or right menu button beside the title bar.
/// </summary>
public class MenuButton_Prefab : Button {
	public string _name;
}
