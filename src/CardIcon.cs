/*
 * Drives a card's thumbnail. Init(card) chooses the avatar or the texture sprite, loads the
 * monster texture, picks a tk2d icon collection by the master's blur type, and shows the expiry
 * badge for limited cards. SetDarken and SetTransparent change the tint and swap layers. GoLighten
 * tweens the tint and then spawns a short-lived shining effect. CreateShiningFX instantiates that
 * effect inactive, parents it to the icon and sizes it, and each caller destroys it after a fixed
 * delay. PlayAnimationShinning chains coroutines that scale the card up to 1.2 and back to 1.
 */
using UnityEngine;
using System.Collections;

public partial class CardIcon : Button
{
    /// <summary>
    /// Size of the shining effect's texture; CreateShiningFX divides the icon size by these values
    /// to fit the effect to the icon.
    /// </summary>
    const float ICON_TEXT_WIDTH  = 128f;
    const float ICON_TEXT_HEIGHT = 128f;

    public GameObject cardIconShinning_Prefab;
    public GameObject cardIconBorderShinning_Prefab;
    public GameObject lightenLayer_GO;
    public GameObject icon_GO;
    public GameObject avatar_GO;
    public tk2dSprite imIcon_Sprite;
    public Badge ExpireTimeBadge_GO;

    Transform _cachedAvatar_T;
    public Material menuIconMaterial;
    /// <summary>
    /// The card last passed to Init(Card); the rest of that method reads it from here.
    /// </summary>
    private Card _card;

    public tk2dSpriteCollectionData[] tk2dIcons;
    public tk2dSprite tk2dIcon_Sprite;

    public GameObject shinningBorder;
    /// <summary>
    /// Cached from the border's MeshFilter the first time the border is shown.
    /// </summary>
    private Mesh shinningBorderMesh;

    public tk2dSprite fakeBorder_Sprite;

    //*************************************************************//
    //--------------------- Initialization ------------------------//
    //*************************************************************//
    public void Init()
    {
        // Resets to the normal look: icon on, lighten layer off, full brightness.
        SetTransparent(false);
        SetDarken(false);
    }

    /// <summary>
    /// Shows the monster on a blank card (Card.tempCard, a new one on each call).
    /// </summary>
    public void Init(int monsterId)
    {
        // Resets tint and layers first, because Init(Card) does not do that itself.
        Init();

        Card card = Card.tempCard;
        card.monsterMaster = MonsterMaster.GetMaster(monsterId);
        Init(card);
    }

    public void Init(Card card)
    {
        _card = card;

        // Show texture icon if avaiable.
        if (imIcon_Sprite != null)
        {
            // Cover monsters hide the texture sprite and use the avatar. avatar_GO is only ever
            // switched on here, never off, so it keeps any earlier state.
            if (card.monsterMaster != null && MonsterUtil.IsCover(card.monsterMaster.monster_id))
            {
                imIcon_Sprite.gameObject.SetActive(false);
                avatar_GO.SetActive(true);
            }
            else
            {
                imIcon_Sprite.gameObject.SetActive(false);

                imIcon_Sprite.gameObject.SetActive(true);
            }
        }
        // Texture loading needs a master, so a dummy card skips it.
        if (_card.monsterMaster != null)
            CommonTexture.LoadMonsterCardTexture(imIcon_Sprite, avatar_GO, _card.monsterMaster.GetTextureFileName());

        // Get the correct collection and sprite index.

        if (_card.monsterMaster == null)
        {
            // only dummy card has no Monster master so use the first collection and sprite index.
            tk2dIcon_Sprite.Collection = tk2dIcons[0];
            // Dummy cards need tk2dIcons to have at least one entry.
            tk2dIcon_Sprite.spriteId = tk2dIcons[0].GetSpriteIdByName("icon_general_none");
        }
        else
        {
            // Custom blur the icon shape.
            TextureFilterMode filterMode = _card.monsterMaster.cardThumbnailBlurType;
            // The blur type's enum value indexes tk2dIcons, so the array needs one collection per
            // value, in enum order.
            tk2dIcon_Sprite.Collection = tk2dIcons[(int)filterMode];
            tk2dIcon_Sprite.spriteId = CommonTexture.FindCardIconSpriteId(_card.monsterMaster.GetFileName(), filterMode);
            
            if (menuIconMaterial != null)
            {
                // The glow color goes on the collection's material, while the renderer switches to
                // menuIconMaterial.
                tk2dIcon_Sprite.collectionInst.material.SetColor("_Color", _card.monsterMaster.thumbnailGlowColor);
                tk2dIcon_Sprite.renderer.material = menuIconMaterial;
            }
        }

        // Badge expireTime check, its display condition is different from other badges.
        if (ExpireTimeBadge_GO != null)
        {
            // A card that has no master (the dummy) is not limited.
            ExpireTimeBadge_GO.SetActive(card.monsterMaster != null && card.monsterMaster.isLimited);
        }
    }

    // The card will look more opaque when set to be transparent.
    public void SetTransparent(bool isTransparent)
    {
        if (icon_GO != null)
        {
            // The two objects are always toggled opposite each other, and either one may be
            // unassigned.
            icon_GO.SetActive(!isTransparent);
        }
        if (lightenLayer_GO != null)
        {
            lightenLayer_GO.SetActive(isTransparent);
        }
    }

    // This make the card look darken by using RGB 128.
    public void SetDarken(bool isDarken)
    {
        // true applies the Defines.RGB128ToFloat factor; false restores full brightness, 1.
        SetDarken(isDarken ? Defines.RGB128ToFloat : 1);
    }

    // You can make the card look darked base on specific ratio.
    public void SetDarken(float ratio)
    {
        if (imIcon_Sprite != null)
        {
            // Only RGB is scaled and alpha stays 1; a ratio of 0.5 gives a half-bright icon.
            imIcon_Sprite.color = new Color(ratio, ratio, ratio, 1);
        }
    }

    // Make the card stop looking so darken and return to normal state (at first appear playing an flash effect).
    public void GoLighten(bool isLighten, float duration = 1, System.Action onComplete = null)
    {
        // With false, the icon is first reset to normal, and then every tween update passes its
        // value to SetDarken(float).
        SetDarken(isLighten);
        SetTransparent(isLighten);

        if (isLighten == false) {    //turn on
            // The tween lasts duration / 1.2, so 1 s gives about 0.83 s. Its completion shows the
            // effect for 2 seconds and calls onComplete right away, while the effect is still on
            // screen.
            Common.iTweenTo(gameObject, duration / 1.2f, delegate(float i) {
                SetDarken(i);
            }, delegate () {
                // Because the first icon animation is playing in Splash, so every other menu scene show card without shining effects.
                GameObject cardIconShinning_GO = CreateShiningFX();
                cardIconShinning_GO.SetActive(true);
                Destroy(cardIconShinning_GO, 2);

                if(onComplete != null){
                    onComplete();
                }
            }, iTween.EaseType.linear);
        }

        // Runs for both values, so the border always ends hidden; the gray color matters only when
        // show is true.
        SetShinningBorder(false, Color.gray);
    }

    //for rarity C, B, A(for now)
    public void SetShinningBorder(bool show, Color in_Color)
    {
        if(shinningBorder == null)
        {
            // Cards without a border object skip both showing and hiding.
            return;
        }
        shinningBorder.SetActive(show);
        if (show)
        {
            if (shinningBorderMesh == null)
            {
                shinningBorderMesh = shinningBorder.GetComponent<MeshFilter>().sharedMesh;
            }
            // Reassigns the mesh cached on the first show each time the border is shown.
            shinningBorder.GetComponent<MeshFilter>().sharedMesh = shinningBorderMesh;
            // Setting the color on sharedMaterial changes every renderer that uses that material.
            shinningBorder.renderer.sharedMaterial.SetColor("_GlowColor", in_Color);
        }
    }

    public void SetFakeBorder(Element.ID element)
    {
        // The element's type name is spliced in: a name N gives
        // deckview_3d_automatic_frame_N_1_tap_union.
        string spriteTemplate = "deckview_3d_automatic_frame_" + Element.GetTypeName(element);

        fakeBorder_Sprite.SetSprite(spriteTemplate + "_1_tap_union");
        // Each call gives the renderer a new material built from the collection's shader. The
        // second and third textures and colors are then copied over from the collection's
        // material.
        fakeBorder_Sprite.renderer.material = new Material( fakeBorder_Sprite.collectionInst.material.shader);
        fakeBorder_Sprite.renderer.material.SetColor("_MainColor" , new Color(1f , 0 , 0 , 0));
        fakeBorder_Sprite.renderer.material.SetColor("_Color" , Color.white);

        fakeBorder_Sprite.renderer.material.SetTexture("_SecondTex" , fakeBorder_Sprite.collectionInst.material.GetTexture("_SecondTex"));
        fakeBorder_Sprite.renderer.material.SetColor("_SecondColor" , fakeBorder_Sprite.collectionInst.material.GetColor("_SecondColor"));
        
        fakeBorder_Sprite.renderer.material.SetTexture("_ThirdTex" , fakeBorder_Sprite.collectionInst.material.GetTexture("_ThirdTex"));
        fakeBorder_Sprite.renderer.material.SetColor("_ThirdColor" , fakeBorder_Sprite.collectionInst.material.GetColor("_ThirdColor"));
    }

    public void SetOverlayTexture(Texture2D texture, bool keepRatio = true)
    {
        tk2dIcon_Sprite.SetOverlayTexture(texture, keepRatio);
    }

    public void PlayAnimationShinningFast()
    {
        GameObject cardIconShinning_GO = CreateShiningFX();
        cardIconShinning_GO.SetActive(true);
        // The effect lives 2.5 / 1.5 ≈ 1.67 s when the last combine result is not NORMAL, and 2.5
        // / 3 ≈ 0.83 s otherwise.
        Destroy(cardIconShinning_GO, 2.5f / ((Combine.combineResult != Combine.CombineResult.NORMAL) ? 1.5f : 3f));
    }

    public void PlayAnimationShinning()
    {
        GameObject cardIconShinning_GO = CreateShiningFX();

        // All steps run as this component's coroutines, so deactivating the game object stops the
        // sequence midway.
        StartCoroutine(ScaleUpCard(scale =>
        {
            this.transform.localScale = scale;
        }, (userData) =>
        {
            cardIconShinning_GO.SetActive(true);
            Destroy(cardIconShinning_GO, 2);

            StartCoroutine(ScaleBackCard(scale =>
            {
                this.transform.localScale = scale;
            }));
        }));
    }

    IEnumerator ScaleUpCard( System.Action<Vector3> scaleAction , System.Action<object> completeCallback = null)
    {
        // Timeline: wait 0.15 s, grow to 1.2 over 0.15 s, run the callback, then shrink back to 1
        // over 0.3 s.
        yield return new WaitForSeconds(0.15f);

        Vector3 start = Vector3.one;
        Vector3 end = 1.2f * Vector3.one;
        float t = 0f;
        float duration = 0.15f;
        while(t < duration)
        {
            // Linear by elapsed fraction; at t = 0.075 the scale is 1.1.
            Vector3 res = start + (end - start) * (t / duration);
            scaleAction(res);
            t += Time.deltaTime;
            yield return null;
        }
        // The loop exits before t reaches duration, so this sets the exact end scale.
        scaleAction(end);

        if(null != completeCallback)
        {
            // Passes null as user data, and the caller's lambda does not read it.
            completeCallback(null);
        }
    }

    IEnumerator ScaleBackCard(System.Action<Vector3> scaleAction)
    {
        Vector3 start = 1.2f * Vector3.one;
        Vector3 end = 1.0f * Vector3.one;
        float t = 0f;
        float duration = 0.3f;
        while (t < duration)
        {
            Vector3 res = start + (end - start) * (t / duration);
            scaleAction(res);
            t += Time.deltaTime;
            yield return null;
        }
        scaleAction(end);
    }

    //*************************************************************//
    //------------------------- Private ---------------------------//
    //*************************************************************//
    #region Private

    
    GameObject CreateShiningFX()
    {
        GameObject cardIconShinning_GO = null;
        // Created inactive so each caller chooses when to show it. Parenting makes it follow the
        // icon's transform.
        cardIconShinning_GO = (GameObject)GameObject.Instantiate(cardIconShinning_Prefab);
        cardIconShinning_GO.SetActive(false);
        cardIconShinning_GO.transform.parent = this.transform;
        cardIconShinning_GO.gameObject.isStatic = true;

        cardIconShinning_GO.transform.localPosition = Vector3.zero;
        // With an icon size of 256, the effect scales to 2 on X and Y; the int cast drops any
        // fraction.
        cardIconShinning_GO.transform.localScale = new Vector3( (int)Defines.CardIconSize / ICON_TEXT_WIDTH , (int)Defines.CardIconSize / ICON_TEXT_HEIGHT , 1 );
        return cardIconShinning_GO;
    }
    #endregion
}
