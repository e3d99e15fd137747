/*
 * Plays the friend slot cutscene. The sword's overlay fades after 2 s, then the sword fades out
 * and returns under a second overlay fade; from 2.7 s the flag fades in and slides left.
 * onComplete is scheduled at about 3.6 s, while the sword tweens end near 4.05 s and the flag near
 * 3.7 s.
 */
using System;
using UnityEngine;

public class CA_FriendSlot : CutsceneAnimation
{
    public tk2dSprite sword_Sprite;
    public tk2dSprite flag_Sprite;
    public tk2dSprite swordOverlay_Sprite;

    public override void PlayMainAnimation(System.Action onComplete)
    {
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 1f,
            "delay", 2f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<System.Object>) (i =>
            {
                // Scheduled 0.6 s after the first overlay fade, whatever the sword and flag tweens
                // are doing.
                StartCoroutine(Util.CallWithDelay(delegate
                {
                    if (onComplete != null)
                        onComplete();
                }, 0.6f));
                // Starts 0.5 s after the first fade ends and fades the sword out over 0.25 s.
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.25f,
                    "delay", 0.5f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<System.Object>) delegate
                    {
                        // Over 0.3 s the overlay goes from opaque back to clear while the sword
                        // fades back in.
                        iTween.ValueTo(gameObject, iTween.Hash(
                            "from", 0f,
                            "to", 1f,
                            "time", 0.3f,
                            "delay", 0f,
                            "oncompletetarget", gameObject,
                            "oncomplete", (Action<object>) delegate {},
                            "onupdatetarget", gameObject,
                            "onupdate", (Action<object>) (j =>
                            {
                                swordOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f),
                                    new Color(1f, 1f, 1f, 0f), (float) j);
                                    sword_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 0f),
                                    new Color(1f, 1f, 1f, 1f), (float) j);
                            })));
                    }, "onupdatetarget", gameObject,
                    "onupdate", (Action<object>) (h => { sword_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) h); })));
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (i =>
            {
                swordOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                    (float) i);
            })));

        // Runs on its own from 2.7 s for 1 s.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 1f,
            "delay", 2.7f,
            "onupdatetarget", gameObject,
            "onupdate", (Action<object>) (h =>
            {
                flag_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), (float) h);
                // The flag moves along y -5, from x 110 at h = 0 to x -35 at h = 1.
                flag_Sprite.transform.localPosition = new Vector3(110 - 145 * (float) h, -5, 0);
            })));
    }
}
