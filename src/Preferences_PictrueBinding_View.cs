using UnityEngine;

/// <summary>
/// A card's picture blown up over the screen, as a preview; a tap closes it.
/// </summary>
public class Preferences_PictrueBinding_View : Button
{
	public MeshRenderer picture;

	static Preferences_PictrueBinding_View _blow;

	/// <summary>
	/// The preview, made on its first use.
	/// </summary>
	public static Preferences_PictrueBinding_View BLOW
	{
		get
		{
			if (_blow == null)
				_blow = ((GameObject)Object.Instantiate(Resources.Load("Preferences/Preferences_PictrueBinding_View"))).GetComponent<Preferences_PictrueBinding_View>();
			return _blow;
		}
	}

	void Awake()
	{
		onClick = (btn) => gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the picture of the card's monster.
	/// </summary>
	public void show(Card card)
	{
		card.loadTexture(picture.gameObject, 0, null, false);
		gameObject.SetActive(true);
	}
}
