/*
 * A passive that builds up a damage stat buff on the caster for every whole round in which the
 * player did not attack, and drops the buff back to zero after a round with an attack. CheckAttack
 * marks attacks, and EndWholeRoundFunc turns that mark into the buff at round end. On the
 * TowerLabyrinth scene it also flags the skill effect and fades a boost text in or out. The total
 * is static, so every instance of this skill shares it.
 */
using UnityEngine;

public class PowerUpIfHadnotAttack : PassiveSkill2
{
    /// <summary>
    /// Static, so every instance reads and writes one total, and Reset clears it for all of them.
    /// </summary>
    private static float totalAddDamagePercent;
    private float _damagePercent;
    private bool hadAttack;
    private Transform text_T;
    private JText jtext;
    private PlayerMonsterInstance _caster;

    public PowerUpIfHadnotAttack(float damagePercent, int groupId) : base(groupId)
    {
        _damagePercent = damagePercent;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _caster = caster;
        ReInitHelper.instance.caster = caster;
        ReInitHelper.instance.Reinit();

        if (Application.loadedLevelName.Equals("TowerLabyrinth"))
        {
            SkillInstance.skillEffect.activatedArray[SkillEffect.SkillEffect_PowerUpIfHadnotAttack] = true;
            if (SkillEffect.SkillEffect_PowerUpIfHadnotAttack != -1)
            {
                // The text object is created once and reused on later activations; it is placed at
                // the leader's boost text position plus its own x, a fixed 5.9 in y and its own
                // local z.
                if (text_T == null)
                {
                    text_T = (Instantiate(LeaderSkill.instance.boostText_P) as GameObject).transform;
                    Vector3 text_Pos = new Vector3(text_T.position.x, 5.9f, text_T.localPosition.z);
                    text_T.localPosition = LeaderSkill.instance.boostText_T.localPosition + text_Pos;
                    jtext = text_T.GetComponent<JText>();
                }
                StartCoroutine(SkillEffect.textFadeIn(text_T, jtext));
            }
        }

        SkillInstance.endWholeRoundEvent += EndWholeRoundFunc;
        SkillInstance.performPlayerAttackEvent += CheckAttack;
    }

    public void Reset()
    {
        totalAddDamagePercent = 0;
    }

    /// <summary>
    /// Lets callers deactivate without a caster, since DeActivate works from the stored _caster and
    /// not from its argument.
    /// </summary>
    public void CallDeActivate()
    {
        DeActivate(null);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        if (Application.loadedLevelName.Equals("TowerLabyrinth"))
        {
            SkillInstance.skillEffect.activatedArray[SkillEffect.SkillEffect_PowerUpIfHadnotAttack] = false;
            if (text_T != null)
            {
                StartCoroutine(SkillEffect.textFadeOut(text_T, jtext));
            }
        }

        SkillInstance.endWholeRoundEvent -= EndWholeRoundFunc;
        SkillInstance.performPlayerAttackEvent -= CheckAttack;
        // Removes the buff by the current total before Reset zeroes it; with the order reversed, 0
        // would be removed.
        _caster.RemoveStatBuffSkill(SkillDescription.groupID_PowerUpIfHadnotAttack, totalAddDamagePercent);
        Reset();
    }

    private void AddPower()
    {
        _caster.AddStatBuffSkill(SkillDescription.groupID_PowerUpIfHadnotAttack, totalAddDamagePercent, 0, 0, 0);
    }

    private void CheckAttack()
    {
        // This only marks that an attack happened in the current round. EndWholeRoundFunc reads and
        // clears the mark at round end.
        if (hadAttack == true)
            return;
        hadAttack = true;
    }

    private void EndWholeRoundFunc()
    {
        // After a round with an attack, the total drops to 0 and AddPower applies it at 0. After a
        // round without one, the total rises by 0.05, so three quiet rounds in a row give 0.15.
        if(hadAttack == true)
        {
            hadAttack = false;
            Reset();
            AddPower();
            return;
        }
        else
        {
            totalAddDamagePercent += 0.05f;
            AddPower();
        }
        hadAttack = false;
    }

    public override void Save(int[] saveArray, ref int saveArrayCounter)
    {
        // The total is stored as a whole percent, so 0.15 saves as 15 and Load divides by 100; the
        // attack mark follows as 1 or 0, and Load reads both in the same order.
        saveArray[saveArrayCounter++] = Mathf.RoundToInt(totalAddDamagePercent * 100);
        if (hadAttack == true)
            saveArray[saveArrayCounter++] = 1;
        else
            saveArray[saveArrayCounter++] = 0;
    }

    public override void Load(int[] saveArray, ref int saveArrayCounter)
    {
        totalAddDamagePercent = saveArray[saveArrayCounter++] / 100f;
        if (saveArray[saveArrayCounter++] == 1)
            hadAttack = true;
        else
            hadAttack = false;
    }
}
