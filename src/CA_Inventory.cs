/*
 * Plays the cutscene for more inventory space. After 1.3 s the card's overlay fades while the card
 * rises, then the inventory sprite slides left, then mainContent is hidden and onComplete follows.
 * The steps run strictly one after another and end at about 3 s.
 */
using System;
using UnityEngine;

public class CA_Inventory : CutsceneAnimation
{
    public tk2dSprite Inventory_Sprite;
    public tk2dSprite InventoryCard_Sprite;
    public tk2dSprite InventoryCardOverlay_Sprite;

    public override void PlayMainAnimation(System.Action onComplete)
    {
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 0.5f,
            "delay", 1.3f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<System.Object>) (i =>
            {
                // Starts when the card tween ends, at 1.8 s, and runs 1 s.
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 1f,
                    "delay", 0f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<System.Object>) (j =>
                    {
                        // mainContent, a CutsceneAnimation field, is hidden before Show moves on
                        // to the title and button.
                        mainContent.SetActive(false);
                        StartCoroutine(Util.CallWithDelay(delegate
                        {
                            if (onComplete != null)
                                onComplete();
                        }, 0.2f));
                    }),
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<object>) (j =>
                    {
                        // x goes from 83 to -57 at y 0.
                        Inventory_Sprite.transform.localPosition = new Vector3(83 - 140 * (float) j, 0, 0);
                    })));
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (i =>
            {
                InventoryCardOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f),
                    new Color(1f, 1f, 1f, 0f), (float) i);
                // The card climbs from y 30 to 95.
                InventoryCard_Sprite.transform.localPosition = new Vector3(0, 30 + 65 * (float) i, 0);
            })));
    }
}
