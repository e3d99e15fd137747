/*
 * Base of the reward cutscenes. Show pops up the message box and hands over to the subclass's
 * PlayMainAnimation, then raises the title and sets up a Continue button; pressing it runs
 * PlayExitAnimation and then the caller's onComplete. Each step is an iTween tween started from
 * the previous one's oncomplete, so the nesting fixes the order. A subclass must call the action
 * PlayMainAnimation receives, or the title and button never appear.
 */
using System;
using UnityEngine;

public abstract class CutsceneAnimation : MonoBehaviour {

    /// <summary>
    /// Set in Awake; when several cutscenes wake, the last one wins.
    /// </summary>
    private static CutsceneAnimation _instance;

    public GameObject background_GO;
    public GameObject lightOverlay_GO;

    public tk2dSlicedSprite messageBox_Sprite;
    public TextContent title_TC;
    public TextContent message_TC;

    public Transform ConfirmButton_T;
    private SingleButton_Prefab confirmButton;

    /// <summary>
    /// Holds the subclass's own sprites; CA_Inventory and CA_Stamina hide it when their animation
    /// ends.
    /// </summary>
    public GameObject mainContent;

    public void Show(string title, string message, Action onComplete)
    {
        title_TC.text = title;
        message_TC.text = message;
        // Over 0.5 s the message box scales from 0 to full size.
        iTween.ValueTo(gameObject,
            iTween.Hash(
                "from", 0f,
                "to", 1f,
                "time", 0.5f,
                "oncompletetarget", gameObject,
                "oncomplete", (Action<object>) (newVal =>
                {
                    PlayMainAnimation(delegate
                    {
                        // Runs once PlayMainAnimation's callback fires: after a 1 s wait, the
                        // title rises from y 31 to 36 over 0.5 s.
                        iTween.ValueTo(gameObject, iTween.Hash(
                            "from", 0f,
                            "to", 1f,
                            "time", 0.5f,
                            "delay", 1f,
                            "oncompletetarget", gameObject,
                            "oncomplete", (Action<object>) (delegate
                            {
                                // The title is switched on only after its rise has finished.
                                title_TC.gameObject.SetActive(true);
                                // A 1 s tween with an empty update, which works as a pause before
                                // the button appears.
                                iTween.ValueTo(gameObject,
                                    iTween.Hash(
                                        "from", 0f,
                                        "to", 1f,
                                        "time", 1f,
                                        "oncompletetarget", gameObject,
                                        "oncomplete", (Action<object>) delegate
                                        {
                                            // The button shows "Continue"; pressing it starts the
                                            // exit, and onComplete runs only after the exit
                                            // finishes.
                                            ConfirmButton_T.GetComponent<SingleButton_Prefab>()
                                                .SetInfo("Continue", delegate
                                                {
                                                    PlayExitAnimation(delegate
                                                    {
                                                        if (onComplete != null)
                                                            onComplete();
                                                    });
                                                }, true, true);
                                            ConfirmButton_T.localPosition = new Vector3(0, -7, 0f);
                                        },
                                        "onupdatetarget", gameObject,
                                        "onupdate", (Action<System.Object>) (x => { })
                                    )
                                );
                            }),
                            "onupdatetarget", gameObject,
                            "onupdate", (Action<object>) (newVal2 =>
                            {
                                title_TC.gameObject.transform.localPosition =
                                    Vector3.Lerp(new Vector3(0f, 31, 0f), new Vector3(0f, 36, 0f),
                                        (float) newVal2);
                            })
                        ));
                    });
                }),
                "onupdatetarget", gameObject,
                "onupdate",
                (Action<object>) (newVal => { messageBox_Sprite.scale = Vector3.Lerp(new Vector3(0f, 0f), new Vector3(1f, 1f), (float) newVal); })
            ));
    }

    private void Awake()
    {
        _instance = this;
    }

    private void PlayExitAnimation(Action onComplete)
    {
        // Both from and to are 0, so this 0.4 s tween is a wait; its update keeps the button at y
        // -7.
        iTween.ValueTo(gameObject,
            iTween.Hash(
                "from", 0f,
                "to", 0f,
                "time", 0.4f,
                "oncompletetarget", gameObject,
                "oncomplete", (Action<object>) (newVal =>
                {
                    // Over 0.3 s the box shrinks to 0, the title moves back down, and the button
                    // slides from y -7 up to 7.
                    iTween.ValueTo(gameObject, iTween.Hash(
                        "from", 0f,
                        "to", 1f,
                        "time", 0.3f,
                        "delay", 0f,
                        "oncompletetarget", gameObject,
                        "oncomplete", (Action<object>) (delegate
                        {
                            ConfirmButton_T.gameObject.SetActive(false);
                            // Another 0-to-0 tween: a 0.5 s wait, with the button hidden, before
                            // the background is switched off.
                            iTween.ValueTo(gameObject, iTween.Hash(
                                "from", 0f,
                                "to", 0f,
                                "time", 0.5f,
                                "oncompletetarget", gameObject,
                                "oncomplete", (Action<object>) delegate
                                {
                                    background_GO.SetActive(false);
                                    if (onComplete != null)
                                        onComplete();
                                }));
                        }),
                        "onupdatetarget", gameObject,
                        "onupdate", (Action<object>) (x =>
                        {
                            messageBox_Sprite.scale = Vector3.Lerp(new Vector3(1f, 1f), new Vector3(0f, 0f),
                                (float) x);
                            title_TC.gameObject.transform.localPosition = Vector3.Lerp(
                                new Vector3(0f, 36f, 0f), new Vector3(0f, 31, 0f), (float) x);
                            // Runs on every update, so the title is hidden from the first frame of
                            // the exit.
                            title_TC.gameObject.SetActive(false);
                            ConfirmButton_T.localPosition = Vector3.Lerp(new Vector3(0f, -7, 0f),
                                new Vector3(0, 7, 0f), (float) x);
                        })));
                }),
                "onupdatetarget", gameObject,
                "onupdate", (Action<object>) (newVal =>
                {
                    ConfirmButton_T.localPosition = Vector3.Lerp(new Vector3(0f, -7, 0f), new Vector3(0, 7, 0f),
                        (float) newVal);
                })
            ));
    }

    /// <summary>
    /// Must call onComplete when it finishes; Show passes the action that continues the sequence.
    /// </summary>
    public abstract void PlayMainAnimation(Action onComplete);
}
