using UnityEngine;

/// <summary>
/// Holds the battle's clips and plays effects through a round-robin pool of audio sources.
/// </summary>
public class Sound : JO {
    public const int ComboStartID = 0;

    public AudioClip[] skillSound;
    public AudioClip eatGemClip;
    public AudioClip[] comboClip;
    public AudioClip changePuzzleGem,
        monsterAttack,
        damageNumberChange,
        timeBarFinish,
        heal,
        hitMonster;
    // sample audioSourceEffect for implementing audioSourceEffect (using cycle)
    public static AudioSource[] audioSourceEffect;
    public static int audioSourceEffectCounter;
    public static Sound thisScript;
    public static AudioSource audioSourceMusic = null;
    // Use this for initialization
    private void Awake() {
        // The static instance is only set once Awake has run, so callers must not use it earlier.
        thisScript = this;
        // The battle's effects play on the effects channel, with the player's sound settings.
        audioSourceEffect = new AudioSource[] { AudioController.sfx.source };
    }

    /// <summary>
    /// Each call uses the next source in the pool, so a new sound never cuts off one just started;
    /// with three sources the counter runs 0, 1, 2, 0. An empty pool throws here.
    /// </summary>
    public static void play(AudioClip audioClip) {
        audioSourceEffect[audioSourceEffectCounter++].PlayOneShot(audioClip);
        // Wraps the counter after the increment so it stays inside the array.
        audioSourceEffectCounter %= audioSourceEffect.Length;
    }
}
