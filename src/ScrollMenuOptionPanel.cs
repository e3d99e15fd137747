/*
 * Styles a menu row's panel and holds one icon inside its card icon container. Setting panelType
 * picks the panel and border sprites and the container's offset; TYPE_D uses its own layout with
 * the border hidden. SetIcon replaces the held icon, destroys the previous one, and parents the
 * new one to the container.
 */
using UnityEngine;

public class ScrollMenuOptionPanel : iMonoBehaviour
{
    #region public
    public GameObject cardIconContainer;    
    public tk2dSprite cardIconBorder;
    public tk2dSprite panel_Sprite;
    #endregion

    public PanelType panelType
    {
        set
        {
            // TYPE_D returns early, so none of the settings below apply to it.
            if(value == PanelType.TYPE_D)
            {
                panel_Sprite.spriteName = "ss193";
                panel_Sprite.gameObject.transform.localPosition = new Vector2(-7, 0);
                cardIconContainer.transform.localPosition = new Vector2(65.0f, 0.0f);
                if(_iconObject != null) _iconObject.transform.localPosition = new Vector2(-1.0f, 0.0f);
                cardIconBorder.gameObject.SetActive(false);
                return;
            }

            panel_Sprite.gameObject.transform.localPosition = new Vector2(-5, 0);
            // The -5 panel offset and this sprite choice apply to the types A, B and C; only
            // TYPE_C reaches the last name, since TYPE_D returned above.
            panel_Sprite.spriteName = value == PanelType.TYPE_A ? "ss49" : value == PanelType.TYPE_B ? "ss259" : "ss54";
            // TYPE_A puts the container at x 75; TYPE_B and TYPE_C put it at 67.
            cardIconContainer.transform.localPosition = new Vector2(value == PanelType.TYPE_A ? 75.0f : 67.0f, 0.0f);

			// Puts the current icon at its container's place (a child, it moves with its container).
			if(_iconObject != null) _iconObject.transform.localPosition = new Vector2(0.0f, 0.0f);

            if(value == PanelType.TYPE_A) cardIconBorder.spriteName = "ss48";
            else if(value == PanelType.TYPE_B) cardIconBorder.spriteName = "ss258";
            else if(value == PanelType.TYPE_C) cardIconBorder.spriteName = "ss78";
            cardIconBorder.gameObject.SetActive(true);
        }
    }

    #region private
    GameObject _iconObject = null;

    PanelType _panelType = PanelType.TYPE_A;
    #endregion

	public void SetIcon(GameObject go)
	{
		// Destroys the old icon before taking the new one, so the panel holds a single icon.
		if (_iconObject != null) {
			GameObject.DestroyObject (_iconObject);
			_iconObject = null;
		}
		_iconObject = go;
		_iconObject.transform.parent = cardIconContainer.transform;
		// The icon starts at (4, 7) in the container. Setting panelType later moves it to (0, 0),
		// or to (-1, 0) for TYPE_D.
		_iconObject.transform.localPosition = new Vector2(4.0f, 7.0f);
	}

    public enum PanelType
    {
        TYPE_A,     //下面那層
        TYPE_B,     //上面那層
        TYPE_C,     // 用在小卡片上
        TYPE_D,     // 用friendList上，區分friend跟非friend的
    }
}
