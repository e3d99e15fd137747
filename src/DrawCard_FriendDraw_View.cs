/*
 * Shows the drawn cards as icons with an animated finger over them. A tap on the finger stops the
 * animation, removes the cards and the finger, and switches to the draw result view with the same
 * view data. Setup stores the instance that the static KillFinger needs, so Setup has to run
 * before any KillFinger call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class DrawCard_FriendDraw_View : View
{
	public static DrawCard_FriendDraw_View instance;
	public DrawCardEffect2 drawCardEffect2;

	public tk2dSpriteCollectionData diamondDraw_SpriteData;
	public tk2dSpriteCollectionData friendDraw_SpriteData;
	public static GameObject finger;
	private tk2dSprite _sprite;
	private string _FINGER1_NAME = "tut_icon_Finger_01.png";
	private string _FINGER2_NAME = "tut_icon_Finger_02.png";
	
	public void executePlayFinger()
	{
		StartCoroutine(_executePlayFinger());
	}
	
	/// <summary>
	/// Loops until the coroutines are stopped: it shows the first finger sprite for 15 frames, then
	/// the second for 0.5 s. The null checks skip the sprite change while _sprite is unset or its
	/// finger is destroyed.
	/// </summary>
	private IEnumerator _executePlayFinger()
	{
		while (true)
		{
			for (int i = 0; i < 15; i++)
			{
				if (_sprite != null)
				{
					_sprite.SetSprite(friendDraw_SpriteData.GetSpriteIdByName(_FINGER1_NAME));
				}
				yield return null;
			}
			if (_sprite != null)
			{
				_sprite.SetSprite(friendDraw_SpriteData.GetSpriteIdByName(_FINGER2_NAME));
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public static void KillFinger()
	{
		// Stops every coroutine on the view, not only the finger's.
		instance.StopAllCoroutines();

		if (finger != null)
		{
			Destroy(finger);
		}
	}
		
	public override void Setup(ViewData data = null)
	{
		base.Setup(data);
		instance = this;
		
	}

	/// <summary>
	/// The cards drawn (the view's data, a list of Shop_DrawCardsResult_View.CardStore) come up,
	/// with the finger; a touch on the finger moves on to the result view.
	/// </summary>
	public override void OnEnterDidFinish()
	{
		GameObject cards = new GameObject("cards");
		cards.transform.parent = transform;
		// object0 must be a list of Shop_DrawCardsResult_View.CardStore; the icons share one
		// parent, so a single Destroy removes all of them.
		foreach (Shop_DrawCardsResult_View.CardStore cardStore in (List<Shop_DrawCardsResult_View.CardStore>)_viewData.object0)
			CardIcon.Create(GridViewType.NONE, cardStore.card, cards);

		finger = Instantiate(Core.instance.importGlobalPrefab.Finger);
		finger.transform.parent = transform;
		_sprite = finger.GetComponent<tk2dSprite>();
		finger.AddComponent<Button>().onClick = button => {
			KillFinger();
			Destroy(cards);
			ViewController.SwitchView(ViewIndex.SHOP_DRAWCARDS_RESULT, _viewData);
		};
		executePlayFinger();
	}

	public void SetCardTexture(GameObject card, Monster.RareType rare)
	{
		card.GetComponentInChildrenByName<tk2dSprite>("Card_Root/Card_Anim/Card_Front/Card_Shadow").SetSprite(friendDraw_SpriteData.GetSpriteIdByName("drawcard_card_shadow.png"));
	}
}
