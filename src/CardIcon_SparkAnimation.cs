/*
 * Plays the object's default animation clip with a sound, then reports completion and hides
 * itself.
 */
using System;
using UnityEngine;

public class CardIcon_SparkAnimation : iMonoBehaviour
{
    private System.Action onComplete;

    public void Play(System.Action onComplete = null)
    {
        this.onComplete = onComplete;
        //播放怪物爆炸音效
        soundManager.Instance.sfxPlay("monsterBoom");

        SetActive(true);
        // Stopping first restarts the clip from its start if it is already running.
        gameObject.animation.Stop();
        gameObject.animation.Play(gameObject.animation.clip.name);
        // End is invoked by name 0.5 s before the clip's end, so renaming End would break this
        // call.
        Invoke("End", gameObject.animation.clip.length - 0.5f);
    }

    void End()
    {
        if(onComplete != null){
            onComplete();
        }
        gameObject.animation.Stop();
        SetActive(false);
    }
}
