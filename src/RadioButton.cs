/*
 * Swaps a sliced sprite between a selected and an unselected sprite name, and sizes it inside
 * border margins. Start offsets it by the left and top margins.
 */
using UnityEngine;

public class RadioButton : MonoBehaviour {
	public string selectedName;
	public string unselectedName;

	public tk2dSlicedSprite slicedSprite;

	public float defaultTop;
	public float defaultBot;
	public float defaultLeft;
	public float defaultRight;

	bool _selected;
	public bool selected
	{
		set
		{
			_selected = value;

			if (_selected == true)
				slicedSprite.spriteName = selectedName;
			else
				slicedSprite.spriteName = unselectedName;
		}
	}

	public Vector2 size
	{
		set
		{
			// Subtracts both margins on each axis: a size of 100 by 40 with every margin 5 gives
			// 90 by 30.
			slicedSprite.dimensions = new Vector2(value.x - defaultLeft - defaultRight,
			                                      value.y - defaultTop - defaultBot);
		}
	}

	public void Start()
	{
		_SetBorder();
	}

	private void _SetBorder()
	{
		transform.localPosition = new Vector3(transform.localPosition.x + defaultLeft, transform.localPosition.y - defaultTop, transform.localPosition.z);
	}
}
