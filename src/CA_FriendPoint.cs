/*
 * Plays the friend point cutscene. After 2 s the book's overlay fades over 1 s, then the book
 * fades out and back in under a second overlay fade. onComplete is scheduled at about 3.6 s, while
 * the last tween runs until about 4 s.
 */
using System;
using UnityEngine;

public class CA_FriendPoint : CutsceneAnimation
{
    public tk2dSprite book_Sprite;
    public tk2dSprite bookOverlay_Sprite;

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
                    // Scheduled as soon as the first fade ends, so it does not wait for the book
                    // tweens below.
                    StartCoroutine(Util.CallWithDelay(delegate
                        {
                            if (onComplete != null)
                                onComplete();
                        }, 0.6f));
                    // Starts 0.5 s later and fades the book out over 0.2 s.
                    iTween.ValueTo(gameObject, iTween.Hash(
                        "from", 0f,
                        "to", 1f,
                        "time", 0.2f,
                        "delay", 0.5f,
                        "oncompletetarget", gameObject,
                        "oncomplete", (Action<System.Object>) delegate
                        {
                            // Over 0.3 s the overlay goes from opaque back to clear while the book
                            // returns to full alpha.
                            iTween.ValueTo(gameObject,
                                iTween.Hash(
                                    "from", 0f,
                                    "to", 1f,
                                    "time", 0.3f,
                                    "delay", 0f,
                                    "onupdatetarget", gameObject,
                                    "onupdate", (Action<object>) (j =>
                                    {
                                        bookOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) j);
                                        book_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), (float) j);
                                    })));
                        },
                        "onupdatetarget", gameObject,
                        "onupdate", (Action<object>) (h => { book_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), (float) h); })));
                }),
                "onupdatetarget", gameObject,
                "onupdate", (Action<object>) (i =>
                {
                    bookOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                        (float) i);
                })));
    }
}
