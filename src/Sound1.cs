/*
 * Holds the audio clips for battle and UI sound effects, set on the component. Awake stores the
 * instance in a static field so other code can reach the clips through Sound1.instance, but only
 * after Awake has run. If several exist, the last one to wake wins.
 */
using UnityEngine;

public class Sound1 : JO {
    public static Sound1 instance;
    public AudioClip smallAttackEffect;
    public AudioClip bossAppear;
    public AudioClip[] middleAttackEffect;
    public AudioClip[] bigAttackEffect;
    public AudioClip warning, monsterDie, dropCard, pickUpCard, dropMoney, dropTreasureBox, footStep;
    public AudioClip gameStart,
        gameOver,
        victory,
        rebirth;
    public AudioClip hpRecover, attackNumberJump, extraAttackNumberJump;
    // Gem's SE
    public AudioClip moveGem;
    /// <summary>
    /// One clip per combo step.
    /// </summary>
    public AudioClip[] combo;
    public AudioClip skill_changeElement,
        addOppositeElementDamage,
        skill_recoverHP,
        eat5Gem,
        skill_retribute,
        countDown,
        skill_freeze,
        skill_petrify,
        poisonEachRound,
        suckHPEachRound,
        explodeGem,
        readyActiveSkill,
        useBasicActiveSkill,
        mitigateDefenceEachRound,
        skill_multiplyDamage,
        instantKill,
        cutIn,
        useHPToDamageSkill;

    // UIIcon's SE
    public AudioClip iconAudio;
    public AudioClip playerAttackDuckSound, enemyAttackDuckSound, godFinger;
    private void Awake() {
        instance = this;
    }
}
