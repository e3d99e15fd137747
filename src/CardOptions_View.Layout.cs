using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The other half of CardOptions_View: the overlay put over the screen once, and its layout.
/// </summary>
public partial class CardOptions_View
{
	/// <summary>
	/// The content's height: the options go under it.
	/// </summary>
	float height;

	List<SingleButton_Prefab> _optionButtons = new List<SingleButton_Prefab>();

	/// <summary>
	/// Whether closing the card options goes back to the settings.
	/// </summary>
	bool backToSettingMode
	{
		set { PromptBG.backToSettingMode = value; }
	}

	/// <summary>
	/// Puts the overlay, hidden, over the screen if it is not there yet.
	/// </summary>
	public static void Load()
	{
		if (_instance == null)
		{
			_instance = NGUITools.AddChild(ViewController.instance.overlayLayer_T.gameObject, Resources.Load<GameObject>("CardOptions_View")).GetComponent<CardOptions_View>();
			_instance.name = "CardOptions_View";
			_instance.overlay_CardOptions_BasicInfo.Setup();
			_instance._Dismiss();
		}
	}

	/// <summary>
	/// Shows the prompt: the card and its owner on top, then a button an option (named after its
	/// title) and the exit button ("exit"), one under the other.
	/// </summary>
	void _UpdatePromptPosition()
	{
		foreach (SingleButton_Prefab old in _optionButtons)
			Destroy(old.gameObject);
		_optionButtons.Clear();
		List<Option> options = new List<Option>(_options);
		options.Add(new Option(_exitTitle, null));
		for (int i = 0; i < options.Count; i++)
		{
			Option option = options[i];
			SingleButton_Prefab button = CommonButtonMiniFactory.CreateWithTitleText(option.title, transform, Color.white, () => {
				if (option.dismiss)
					_Dismiss();
				if (option.action != null)
					option.action();
			});
			if (i == _options.Count)
				button.name = "exit";
			button.transform.localPosition = new Vector3(0, -height - i * cardOptionPadding, 0);
			_optionButtons.Add(button);
		}
		gameObject.SetActive(true);
	}
}
