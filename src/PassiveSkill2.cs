using UnityEngine;

public abstract class PassiveSkill2 : SkillInstance
{
    public int activatePSPriority;
    public int groupId;
    public static bool active;
    public static bool repeat;
    public static int deActivatePassiveSkillCounter;
    public static PassiveSkillDelegate[] initPassiveSkill;

    public static void DeactivatePassiveSkill()
    {
    }

    public static void ReActivatePassiveSkill()
    {
    }

    /// <summary>
    /// Abstract, so every passive skill must supply its own on/off behaviour.
    /// </summary>
    public abstract void Activate(PlayerMonsterInstance caster);

    public abstract void DeActivate(PlayerMonsterInstance caster);

    /// <summary>
    /// Default keeps no state. An override must read exactly as many entries as Save wrote, in the
    /// same order, and advance saveArrayCounter, or later entries misalign.
    /// </summary>
    public virtual void Save(int[] saveArray, ref int saveArrayCounter)
    {
    }

    public virtual void Load(int[] saveArray, ref int saveArrayCounter)
    {
    }

    protected PassiveSkill2()
    {
    }

    protected PassiveSkill2(int groupId)
    {
        this.groupId = groupId;
    }
}
