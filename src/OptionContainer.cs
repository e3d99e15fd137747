using UnityEngine;

/// <summary>
/// A view's option area: the buttons at its bottom and a line of information.
/// </summary>
public class OptionContainer : MonoBehaviour {
	public PartsBottom partsBottom;
	public TextContent infoMessage;

	public class PartsBottom : MonoBehaviour {
		public SingleButton_Prefab button01;
	}
}
