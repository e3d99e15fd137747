using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// These are bit flags to be tested with JUtility.AttackTypeMatch, so one attack can carry several
/// of them.
/// </summary>
public class AttackType
{
    public const int ENEMY_ATTACK_ENEMY = 1;
    public const int EXTENDATTACK_ENEMY = 2;
    public const int EATGEMDAMAGE = 4;
    public const int DEFAULT_TYPE = 1 << 3;

    /// <summary>
    /// This uses the sign bit, so any value carrying this flag is negative.
    /// </summary>
    public const int IsActiveSkillDamageDuringPuzzleRound = int.MinValue; //(-2147483648)
    public const int IsPassiveSkill = 1 << 30;
}
public class IgnoreDamageType
{
    public const int IGNORE_ALL_REDUCE_DAMGE = 1 << 1;
    public const int IGNORE_REDUCE_DAMGE_FOR_ACTIVESKILL = 1 << 2;
    public const int IGNORE_REDUCE_DAMGE_FOR_PASSIVESKILL = 1 << 3;
}
/// <summary>
/// le tung an chi la class chua va quan ly cac event cua skill tren man ingame
///cach hoat dong:cac class khac cho phan manh cua no(dinh nghia event)
///cac class nay dang ky cac phuong thuc cua no voi class nay=>
///khi event xay ra class nay se se goi het cac method duoc dang ky
///
/// cach de su dung event.
///
/// Cac luu y:
/// 1) Dang ky event
/// 
/// khi su dung su kien nao do thi can tao phuong thuc xu dang ky su kien do
/// vi du co event : SkillInstance.activateSkillAfterEnemyAppearEvent
/// thi khi su dung thi phai hien thuc phuong thuc chua dang ky no
///vi du 
/// void ActivateMethod(){}
/// 
/// khi trien khai event trong skill event lay:
/// 
/// SkillInstance.activateSkillAfterEnemyAppearEvent+=ActivateMethod/// => su kien da dang ky xong.
/// 
/// 2)huy dang ky
/// sau khi het su dung skill thi cac su kien se bi huy dang ky
/// 
/// SkillInstance.activateSkillAfterEnemyAppearEvent-=ActivateMethod/// su dung =-
/// 
/// Cac phuong thuc voi kieu void Event(ref float mangnitude);
///tham so magnitude la tham so de giu lieu ket qua cua skill tra ve.
///tham chieu bang ref la de sau khi ket thuc cac phuong thuc cua cac skill
///no de tham so magnitude khi duoc chinh sua khi van con dung voi kieu
///tham tri( nghia la thay doi dia chi o nho cua bien goc) trog bien don:float
public abstract class SkillInstance
{
    static List<PlayerMonsterInstance> playerFaceHintOwner = new List<PlayerMonsterInstance>();
    static List<LessHpCanUseControl> playerFaceHint = new List<LessHpCanUseControl>();
	static GameObject playerFaceHintPrefab = null;

	public static Labyrinth lab;
    public static SkillEffect skillEffect;

    /// <summary>
    /// The first owner creates the hint. Later owners get a new hint only if some existing hint has
    /// TheSkillHadUse set and has not yet been reused.
    /// </summary>
    public static void DisplayPlayerFaceHint(PlayerMonsterInstance playerMonsterInstance)
    {
        if (!playerFaceHintOwner.Contains(playerMonsterInstance))
        {
            playerFaceHintOwner.Add(playerMonsterInstance);
            // The hint object hangs under "WorldMask". If that object is missing, nothing is
            // shown, but the owner stays in the list.
            if (playerFaceHintOwner.Count == 1)
            {
                GameObject go = GameObject.Find("WorldMask");
                if (go == null)
                    return;
                if (playerFaceHintPrefab == null)
                {
                    playerFaceHintPrefab = Resources.Load("Prefab/LessHpCanUseUI/LessHpCanUse") as GameObject;
                }

                playerFaceHint.Add(JUtility.AddChild(go, playerFaceHintPrefab).GetComponent<LessHpCanUseControl>());
                playerFaceHint[0].Reset(playerMonsterInstance, go, playerFaceHint);
            }
            else
            {
                for (int i = 0; i < playerFaceHint.Count; i++)
                {
                    if (playerFaceHint[i].TheSkillHadUseTemp)
                        continue;
                    if (!playerFaceHint[i].TheSkillHadUse)
                        continue;
                    playerFaceHint[i].TheSkillHadUseTemp = true;
                    GameObject go = GameObject.Find("WorldMask");
                    if (go == null)
                        return;
                    if (playerFaceHintPrefab == null)
                    {
                        playerFaceHintPrefab = Resources.Load("Prefab/LessHpCanUseUI/LessHpCanUse") as GameObject;
                    }

                    playerFaceHint.Add(JUtility.AddChild(go, playerFaceHintPrefab).GetComponent<LessHpCanUseControl>());
                    playerFaceHint[playerFaceHint.Count - 1].Reset(playerMonsterInstance, go, playerFaceHint);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Marks the hints of the remaining owners and then destroys every hint, so none survive this
    /// call.
    /// </summary>
    public static void UnDisplayPlayerFaceHint(PlayerMonsterInstance playerMonsterInstance)
    {
        for (int i = 0; i < playerFaceHintOwner.Count; i++)
        {
            if (playerFaceHintOwner[i] != playerMonsterInstance)
                continue;
            playerFaceHintOwner.RemoveAt(i);
            break;
        }
        for(int i = 0; i < playerFaceHintOwner.Count; i++)
        {
            for (int x = 0; x < playerFaceHint.Count; x++)
            {
                if (playerFaceHintOwner[i] != playerFaceHint[x].playerInstance)
                    continue;
                else
                    playerFaceHint[x].TheSkillHadUse = true;
            }
        }
        DestroyPlayerFaceHint();
    }
    private static void DestroyPlayerFaceHint()
    {
        for (int i = 0; i < playerFaceHint.Count; i++)
        {
            playerFaceHint[i].AutoDestroy();
        }
        playerFaceHint.Clear();
    }
    /// <summary>
    /// A skill's coroutine runs on the battle.
    /// </summary>
    protected static Coroutine StartCoroutine(System.Collections.IEnumerator routine)
    {
        return lab.StartCoroutine(routine);
    }

    #region constructor
    /// <summary>
    /// Puts the skills' shared state back for a new battle (reInitEvent): the base's is the save
    /// counter and the saved passive flags; a skill with static state clears its own too.
    /// </summary>
    public virtual void ReInit()
    {
        saveArrayCounter = 0;
        savedLeaderPassiveSkill = false;
        savedHelperPassiveSkill = false;
    }
    #endregion

    #region event

    //dang event
    public static event VoidDelegateRefFloatS alterToEnemyDamage00Event;
    public static event VoidDelegateRefFloatS1 alterToEnemyDamage0Event;
    public static event VoidDelegateRefFloatS alterToEnemyDamageEvent;
    public static event VoidDelegateRefFloatSS alterToEnemyDamageAfterDefenceEvent;
    public static event VoidDelegateRefFloatMB0 alterToPlayerDamage0Event;
    public static event VoidDelegateRefFloatMB1 alterToPlayerDamageEvent;
    public static event VoidDelegateRefFloatMB1 alterToPlayerDamage2Event;
    public static event VoidDelegateRefFloatMB1 alterToPlayerDamage3Event;
    public static event VoidDelegateRefFloatBool alterPlayerHPEvent;
    public static event VoidDelegateF getAlterPlayerHPEvent;
    public static event VoidDelegate startProcessPlayerRoundEvent;
    public static event VoidDelegate performPlayerAttackEvent;
    public static event VoidDelegate performPlayerAttack1Event;
    public static event VoidDelegate performPlayerAttack2Event;
    public static event VoidDelegate performPlayerAttack3Event;
    public static event VoidDelegate startMoveGemEvent;
    public static event VoidDelegateIntIntIntV3 eatComboEvent;
    public static event VoidDelegate eventCalledBeforeNewGemMoveDown;
    public static event VoidDelegate endWholeRoundEvent;
    public static event VoidDelegateRefFloat finishDamageEnemyEvent;
    public static event VoidDelegate performEnemyAttackEvent;
    public static event VoidDelegateEIBoolRefFloat separateEnemyAttackEvent;
    public static event VoidDelegateEIFI getHurtDamageEvent;
    public static event VoidDelegateGetHurt2 getHurtDamage2Event;
    public static event VoidDelegateActiveSkill useSkillEvent;
    public static event VoidDelegate enterBattleZoneEvent;
    public static event VoidDelegateRefBool endBattleZoneEvent;
    public static event VoidDelegate exitGameplayEvent;
    public static event VoidDelegate reInitEvent;
    public static event VoidDelegateEII skillChangeElementEvent;
    public static event VoidDelegate fingerUpEvent;
    public static event VoidDelegate enemyAppearedEvent;
    public static event VoidDelegate retrySuccessEvent;
    public static event VoidDelegate activateSkillAfterEnemyAppearEvent;

    //cac event la cac phuong thuc khi het dang ky se goi cac phuong thuc
    public static void EmptyEvent()
    {
    }
    public static void ActivateSkillAfterEnemyAppearEvent()
    {
        if (activateSkillAfterEnemyAppearEvent != null)
        {
            activateSkillAfterEnemyAppearEvent();
        }
    }
    public static void SkillChangeElementEvent(EnemyInstance enemyInstance, int element)
    {
        if (skillChangeElementEvent != null)
        {
            skillChangeElementEvent(enemyInstance, element);
        }
    }
    public static void ReInitEvent()
    {
        if (reInitEvent != null)
        {
            reInitEvent();
        }
    }
    //chi quy dinh nhu sau ai can dang ki ref la them tu luc khac minh phai xu li
    //me cai chi tiet ok
    //magnitude cach hieu nhu sau magnitude la cai ban dau da dung damage
    //rat
    //luc dung minh dua vao day cho tui 1 value
    //cho x la cai skill no thay doi chi so cua cho nay
    //cho no tang len len thi cho nay se tang
    //va trong class nay cac tham so duoc dang ki co dang ref
    // x*=2
    //cach khac viet void Eve(ref float a){ a *=2;
    //Cu the x(xx)***********=xx*=    (x x x) No dung ref va chi tac dung den x(xx)
    //Vi du x(xx)=1 thi Cho cai 1 thanh tang arlert*2; x(xx)==2 thanh 4vay ok//2*2=4

    public static void SeparateEnemyAttackEvent(EnemyInstance enemyInstance, ref bool enemyStillPerformAttack, ref float additionalSeparateTime)
    {
        if (separateEnemyAttackEvent != null)
        {
            separateEnemyAttackEvent(enemyInstance, ref enemyStillPerformAttack, ref additionalSeparateTime);
        }
    }
	
	///<summary>
	///damage tăng hay giảm tùy theo tham số trong phương thức thực hiện sự kiện,và khác ở chỗ nó không trừ lỗi,
	///attacker là thực thể thực hiện tấn công nếu attack là null là trường hợp kích hoạt kỹ năng khi thực hiện thự kiện,ignoreElement tham số quyết định có cho phép tắt sử dụng
	///lỗi không, isTesting kiểm soát chạy theo chế độ thực sự hoặc hiện checking trước khi thực hiện hành vi, attackType để check thông tin lọai đòn đánh
	///và là trên toàn bộ chạy Enemy bị tấn công  }
	///</summary>
	public static void AlterToEnemyDamageEvent(PlayerMonsterInstance attacker,ref float damage,int element, EnemyInstance enemyInstance, ref bool ignoreElement, bool isTesting, int attackType)
    {
        // The earlier stages first: 00 on the damage, 0 with the damage as it came in.
        float oriDamage = damage;
        if (alterToEnemyDamage00Event != null)
        {
            alterToEnemyDamage00Event(attacker, ref damage, element, enemyInstance, ref ignoreElement, isTesting, attackType);
        }
        if (alterToEnemyDamage0Event != null)
        {
            alterToEnemyDamage0Event(attacker, oriDamage, ref damage, element, enemyInstance, ref ignoreElement, isTesting, attackType);
        }
        if (alterToEnemyDamageEvent != null)
        {
            alterToEnemyDamageEvent(attacker,ref damage, element, enemyInstance, ref ignoreElement, isTesting, attackType);
        }
    }

    public static void AlterToEnemyDamageAfterDefenceEvent(PlayerMonsterInstance attacker, ref float damage, ref float oldDamage, int element, EnemyInstance enemyInstance, bool isTesting, int attackType)
    {
        if (alterToEnemyDamageAfterDefenceEvent != null)
        {
            alterToEnemyDamageAfterDefenceEvent(attacker, ref damage, ref oldDamage, element, enemyInstance, isTesting, attackType);
        }
    }
	
	///<summary>
	///directAttack không qua 1 mở hình trung gian(là trường hợp dòn đánh Puzzle).
	///tham số magnitude là damage nhận từ enemy Attack 
	///</summary>
    public static void AlterToPlayerDamageEvent(ref float damage,EnemyInstance enemyInstance,int element, bool directAttack, bool isTesting = false)
    {
        // The first stage decides what the later ones leave out: damage reductions, increases and
        // side effects.
        int ignoreReduceDamage = 0;
        bool ignoreIncreaseDamage = false;
        bool ignoreSideEffect = false;
        if (alterToPlayerDamage0Event != null)
        {
            alterToPlayerDamage0Event(ref damage, enemyInstance, element, directAttack, ref ignoreReduceDamage, ref ignoreIncreaseDamage, ref ignoreSideEffect, isTesting);
        }
        if (alterToPlayerDamageEvent != null)
        {
            alterToPlayerDamageEvent(ref damage, enemyInstance, element, directAttack, ignoreReduceDamage, ignoreIncreaseDamage, ignoreSideEffect, isTesting);
        }
        if (alterToPlayerDamage2Event != null)
        {
            alterToPlayerDamage2Event(ref damage, enemyInstance, element, directAttack, ignoreReduceDamage, ignoreIncreaseDamage, ignoreSideEffect, isTesting);
        }
        if (alterToPlayerDamage3Event != null)
        {
            alterToPlayerDamage3Event(ref damage, enemyInstance, element, directAttack, ignoreReduceDamage, ignoreIncreaseDamage, ignoreSideEffect, isTesting);
        }
    }

    public static void StartProcessPlayerRoundEvent()
    {
        if (startProcessPlayerRoundEvent != null)
        {
            startProcessPlayerRoundEvent();
        }
    }

    public static void FinishDamageEnemyEvent(ref float delayTime)
    {
        if (finishDamageEnemyEvent != null)
        {
            finishDamageEnemyEvent(ref delayTime);
        }
    }

    public static void EventCalledBeforeNewGemMoveDown()
    {
        if (eventCalledBeforeNewGemMoveDown != null)
        {
            eventCalledBeforeNewGemMoveDown();
        }
    }

    /// <summary>
    /// The listeners on getAlterPlayerHPEvent receive the magnitude after the alterPlayerHPEvent
    /// handlers have changed it.
    /// </summary>
    public static void AlterPlayerHPEvent(ref float magnitude, bool forceHeal)
    {
        if (alterPlayerHPEvent != null)
        {
            alterPlayerHPEvent(ref magnitude, forceHeal);
        }

		if(getAlterPlayerHPEvent != null) 
		{
			getAlterPlayerHPEvent(magnitude);
		}
    }

    /// <summary>
    /// Before the team attacks, in stages: the attack multipliers first, then stages 1, 2 and 3.
    /// </summary>
    public static void PerformPlayerAttackEvent()
    {
        if (performPlayerAttackEvent != null)
        {
            performPlayerAttackEvent();
        }
        if (performPlayerAttack1Event != null)
        {
            performPlayerAttack1Event();
        }
        if (performPlayerAttack2Event != null)
        {
            performPlayerAttack2Event();
        }
        if (performPlayerAttack3Event != null)
        {
            performPlayerAttack3Event();
        }
    }

    public static void EndWholeRoundEvent()
    {
        if (endWholeRoundEvent != null)
        {
            endWholeRoundEvent();
        }
    }

    public static void EatComboEvent(int numEaten, int numEatenLv2, int element, UnityEngine.Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude)
    {
        if (eatComboEvent != null)
        {
            eatComboEvent(numEaten, numEatenLv2, element, pos, eatenGem, ref percent, ref additonalPercentToMagnitude);
        }
    }

    public static void EnterBattleZoneEvent()
    {
        if (enterBattleZoneEvent != null)
        {
            enterBattleZoneEvent();
        }
    }

    public static void EndBattleZoneEvent(ref bool skipEndBattleZone)
    {
        // Cleared before the handlers run, so the zone ends unless a handler sets this flag.
        skipEndBattleZone = false;
        if (endBattleZoneEvent != null)
        {
            endBattleZoneEvent(ref skipEndBattleZone);
        }
    }

    public static void UseSkillEvent(ActiveSkill activeSkill)
    {
        if (useSkillEvent != null)
        {
            useSkillEvent(activeSkill);
        }
    }

    public static void ExitGameplayEvent()
    {
        if (exitGameplayEvent != null)
        {
            exitGameplayEvent();
        }
    }

    public static void PerformEnemyAttackEvent()
    {
        if (performEnemyAttackEvent != null)
        {
            performEnemyAttackEvent();
        }
    }

    public static void StartMoveGemEvent()
    {
        if (startMoveGemEvent != null)
        {
            startMoveGemEvent();
        }
    }
	
	///<summary>
	///Tham số damage là damga sau khi bị trừ cộng lỗi,là hình thức kích skill lắng nghe phương thức sau khi nhận đòn xác định từ Enemy
	///</summary>
    public static void GetHurtDamageEvent(PlayerMonsterInstance attacker,EnemyInstance enemyInstance,float damage,int element, int attackType)
    {
        if (getHurtDamageEvent != null)
        {
            getHurtDamageEvent(attacker,enemyInstance,damage,element, attackType);
        }
    }
	///<summary>
	///Tham số damage là damga sau khi bị trừ cộng lỗi,là hình thức kích skill lắng nghe phương thức sau khi nhận đòn bất kỳ từ Enemy
	///</summary>
    public static void GetHurtDamage2Event(EnemyInstance enemyInstance, float damage, int element)
    {
        if (getHurtDamage2Event != null)
        {
            getHurtDamage2Event(enemyInstance, damage, element);
        }
    }

    public static void FingerUpEvent()
    {
        if (fingerUpEvent != null)
        {
            fingerUpEvent();
        }
    }

    public static void EnemyAppearedEvent()
    {
        if (enemyAppearedEvent != null)
        {
            enemyAppearedEvent();
        }
    }

    /// <summary>
    /// The battle zone event fires at once, and the enemy-appeared event fires after time seconds
    /// through LegacyTween.
    /// </summary>
    public static void EnemyAppearedEvent(float time)
    {
        if (enterBattleZoneEvent != null)
            enterBattleZoneEvent();
        LegacyTween.current.delayedCall(time, enemyAppearedEvent);
    }

    public static void RetrySuccessEvent()
    {
        if (retrySuccessEvent != null)
        {
            retrySuccessEvent();
        }
    }

    #endregion

    #region Multiplier
    /// <summary>
    /// Each call rebuilds the attack from the stored _TEMP_PHYS_ATK, so calls in one attack do not
    /// stack. The last call for a card wins.
    /// </summary>
    public static void MultiplyPlayerDamageBeforeAttack(float damagePercent, PlayerMonsterInstance caster = null)
    {
        // Only the caster registered with ReInitHelper may scale attacks; a call with no caster
        // (the default null) scales them too.
        if (caster != null && caster != ReInitHelper.instance.caster)
        {
            return;
        }
        for(int i = 0; i < ReInitHelper.instance.overrideTeamCardsExcludeHelper.Length; i++)
        {
            if(ReInitHelper.instance.overrideTeamCardsExcludeHelper[i] == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.IS_DEAD())
            {
                continue;
            }
            // This value is truncated to an int. A base of 1000 with 50 gives 1500, and a base of
            // 1001 with 15 gives 1151.
            ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.stats.BASE_PHYS_ATK = (int)(ReInitHelper.instance.p_inits[i]._TEMP_PHYS_ATK * (1.0f + damagePercent / 100f));
        }
    }

    /// <summary>
    /// This works like MultiplyPlayerDamageBeforeAttack, but only for cards whose element equals
    /// either argument. The default -1 limits it to one element.
    /// </summary>
    public static void MultiplyPlayerElementDamageBeforeAttack(float damagePercent, PlayerMonsterInstance caster, int element1,
    int element2 = -1)
    {
        if (caster != null && caster != ReInitHelper.instance.caster)
        {
            return;
        }
        for(int i = 0; i < ReInitHelper.instance.overrideTeamCardsExcludeHelper.Length; i++)
        {
            if (ReInitHelper.instance.overrideTeamCardsExcludeHelper[i] == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.IS_DEAD())
            {
                continue;
            }
            if(!(ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].element.Equals(element1) || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].element.Equals(element2)))
            {
                continue;
            }
            ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.stats.BASE_PHYS_ATK = (int)(ReInitHelper.instance.p_inits[i]._TEMP_PHYS_ATK * (1.0f + damagePercent / 100f));
        }
    }

    /// <summary>
    /// This works like MultiplyPlayerDamageBeforeAttack, but only for cards whose race equals
    /// either argument.
    /// </summary>
    public static void MultiplyPlayerRaceDamageBeforeAttack(float damagePercent, PlayerMonsterInstance caster, int race1,
        int race2 = -1)
    {
        if (caster != null && caster != ReInitHelper.instance.caster)
        {
            return;
        }
        for (int i = 0; i < ReInitHelper.instance.overrideTeamCardsExcludeHelper.Length; i++)
        {
            if (ReInitHelper.instance.overrideTeamCardsExcludeHelper[i] == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.IS_DEAD())
            {
                continue;
            }
            if (!(ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].race.Equals(race1) || ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].race.Equals(race2)))
            {
                continue;
            }
            ReInitHelper.instance.overrideTeamCardsExcludeHelper[i].instance.stats.BASE_PHYS_ATK = (int)(ReInitHelper.instance.p_inits[i]._TEMP_PHYS_ATK * (1.0f + damagePercent / 100f));
        }
    }

    /// <summary>
    /// This scales only the cards whose master ID is in the list. A card listed twice is set twice
    /// to the same value.
    /// </summary>
    public static void MultiplyPlayerDamageBeforeAttack(float damagePercent, int[] playerMonsterID, PlayerMonsterInstance caster = null)
    {
        if (caster != null && caster != ReInitHelper.instance.caster)
        {
            return;
        }
        for (int i = 0; i < playerMonsterID.Length; i++)
        {
            for (int x = 0; x < ReInitHelper.instance.overrideTeamCardsExcludeHelper.Length; x++)
            {
                if (ReInitHelper.instance.overrideTeamCardsExcludeHelper[x] == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[x].instance == null || ReInitHelper.instance.overrideTeamCardsExcludeHelper[x].instance.IS_DEAD())
                {
                    continue;
                }
                if(ReInitHelper.instance.overrideTeamCardsExcludeHelper[x].cardData.cardMstID != playerMonsterID[i])
                {
                    continue;
                }
                ReInitHelper.instance.overrideTeamCardsExcludeHelper[x].instance.stats.BASE_PHYS_ATK = (int)(ReInitHelper.instance.p_inits[x]._TEMP_PHYS_ATK * (1.0f + damagePercent / 100f));
            }
        }
    }
    #endregion

    #region save-load-inner-constructor
    static int[] saveArray;
    static int saveArrayCounter;
    //skill save logic
    protected SkillInstance()
    {
    }

    static bool savedLeaderPassiveSkill;
    static bool savedHelperPassiveSkill;

    /// <summary>
    /// Moves the single true flag one slot to the right.
    /// </summary>
    private static void SetNewArrayIndexForPlayers(bool[] alreadyActivatedPlayerMonster)
    {
        for (int i = 0; i < alreadyActivatedPlayerMonster.Length; i++)
        {
            if (alreadyActivatedPlayerMonster[i] == false)
                continue;

            alreadyActivatedPlayerMonster[i] = false;
            alreadyActivatedPlayerMonster[i + 1] = true;
            break;
        }
    }

    /// <summary>
    /// Moves the single true flag one slot to the left, which is the reverse of
    /// SetNewArrayIndexForPlayers.
    /// </summary>
    private static void SetOriArrayIndexForPlayers(bool[] alreadyActivatedPlayerMonster)
    {
        for (int i = 0; i < alreadyActivatedPlayerMonster.Length; i++)
        {
            if (alreadyActivatedPlayerMonster[i] == false)
                continue;

            alreadyActivatedPlayerMonster[i] = false;
            alreadyActivatedPlayerMonster[i - 1] = true;
            break;
        }
    }

    /// <summary>
    /// Moves the active player index forward and clears both passive-skill saved flags.
    /// </summary>
    public static void ClearAllSkills(bool[] alreadyActivatedPlayerMonster)
    {
        SetNewArrayIndexForPlayers(alreadyActivatedPlayerMonster);
        savedLeaderPassiveSkill = false;
        savedHelperPassiveSkill = false;
    }

    /// <summary>
    /// The arrays are stored by reference, and multiplier index i also reads p_inits[i], so the two
    /// arrays must line up.
    /// </summary>
    public static void ReInitSkills(Card[] overrideTeamCardsExcludeHelper, int[] overridePic, int[] overrideCD)
    {
        ReInitHelper.instance.overrideTeamCardsExcludeHelper = overrideTeamCardsExcludeHelper;
        ReInitHelper.instance.overridePic = overridePic;
        ReInitHelper.instance.overrideCD = overrideCD;
    }
    #endregion
}
