using System;
using UnityEngine;

/// <summary>
/// New-zone popup: the title and message carry the news, the main part holds them a moment.
/// </summary>
public class CA_NewZone : CutsceneAnimation
{
    public override void PlayMainAnimation(Action onComplete)
    {
        StartCoroutine(Util.CallWithDelay(delegate
        {
            if (onComplete != null)
                onComplete();
        }, 0.6f));
    }
}
