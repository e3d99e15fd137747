/*
 * Plays the stamina cutscene. From 1.3 s the stamina sprite and its overlay fade while a bottle
 * swings in from the right and tilts; then the overlay fades again, the stamina sprite fades while
 * lifting, and the bottle slides out to the right and down. mainContent is hidden at about 2.1 s
 * and onComplete runs at about 2.4 s, while the bottle's last move runs from about 2.6 s to 3.1 s.
 */
using UnityEngine;
using System;

public class CA_Stamina : CutsceneAnimation
{
    public tk2dSprite stamina_Sprite;
    public tk2dSprite staminaBottle_Sprite;
    public tk2dSprite staminaOverlay_Sprite;

    public override void PlayMainAnimation(Action onComplete)
    {
        // Runs on its own from 1.5 s for 0.5 s, taking the bottle from (122, 10) to (-74, 0) and
        // its z rotation from -64 to -84 degrees.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f,
            "time", 0.5f,
            "delay", 1.5f,
            "onupdatetarget", gameObject,
            "onupdate", (Action<System.Object>) (i =>
            {
                staminaBottle_Sprite.transform.localPosition = new Vector3(122 - 196 * (float) i, 10 - 10 * (float)i, 0);
                staminaBottle_Sprite.transform.localRotation = Quaternion.Euler(0f, 0f, -64 - 20 * (float) i);
            })));

        // Starts at 1.3 s and lasts 0.2 s; the two tweens it chains both begin at 1.8 s, after
        // their 0.3 s delay.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0f,
            "to", 1f, 
            "time", 0.2f, 
            "delay", 1.3f,
            "oncompletetarget", gameObject,
            "oncomplete", (Action<System.Object>) (i =>
            {
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.3f,
                    "delay", 0.3f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<System.Object>) (j =>
                    {
                        // Hides mainContent at about 2.1 s, and onComplete runs 0.3 s later.
                        mainContent.SetActive(false);
                        StartCoroutine(Util.CallWithDelay(delegate
                            {
                                if (onComplete != null)
                                    onComplete();
                            }, 0.3f)
                        );
                    }),
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<System.Object>) (j =>
                    {
                        // The first fade left the overlay clear, so it jumps back to opaque and
                        // fades again.
                        staminaOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f),
                            new Color(1f, 1f, 1f, 0f), (float) j);
                    })));
                iTween.ValueTo(gameObject, iTween.Hash(
                    "from", 0f,
                    "to", 1f,
                    "time", 0.5f,
                    "delay", 0.3f,
                    "oncompletetarget", gameObject,
                    "oncomplete", (Action<System.Object>) delegate
                    {
                        // Starts 0.3 s after the stamina fade ends, at about 2.6 s.
                        iTween.ValueTo(gameObject, iTween.Hash(
                            "from", 0f,
                            "to", 1f,
                            "time", 0.5f,
                            "delay", 0.3f,
                            "onupdatetarget", gameObject,
                            "onupdate", (Action<System.Object>) (j =>
                            {
                                // The bottle goes from (-74, -10) to (146, -50), held at -84
                                // degrees.
                                staminaBottle_Sprite.transform.localPosition = new Vector3(-74 + 220 * (float) j, -10 - 40 * (float)j, 0);
                                staminaBottle_Sprite.transform.localRotation = Quaternion.Euler(0f, 0f, -84);
                            })));
                    },
                    "onupdatetarget", gameObject,
                    "onupdate", (Action<System.Object>) (h =>
                    {
                        // stamina_Sprite fades from opaque while y goes from 30 to 40 at x -75.
                        stamina_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),(float) h);
                        stamina_Sprite.transform.localPosition = new Vector3(-75, 30 + 10 * (float) h, 0);
                    })));
            }),
            "onupdatetarget", gameObject,
            "onupdate", (Action<System.Object>) (i =>
            {
                staminaOverlay_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f),
                    (float) i);
                // Both alpha and blue drop: at i = 1 the color is (1, 1, 0.7, 0), and y falls from
                // 30 to 20.
                stamina_Sprite.color = Color.Lerp(new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, .7f, 0f), (float) i);
                stamina_Sprite.transform.localPosition = new Vector3(-75, 30 - 10 * (float) i, 0);
            })));
    }
}
