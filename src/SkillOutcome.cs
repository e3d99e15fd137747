using UnityEngine;

/// <summary>
/// Base for effects that run only while _isValidDelegate returns true.
/// </summary>
public abstract class SkillOutcome
{
    protected BoolDelegate _isValidDelegate;

    /// <summary>
    /// The battle the outcome acts in, and the condition it runs under.
    /// </summary>
    public Labyrinth battleController;
    SkillCondition _condition;

    public abstract void DeActivate();

    protected abstract void Activate(PlayerMonsterInstance playerMonsterInstance);

    /// <summary>
    /// The outcome comes into force for a monster under a condition, which tells it when it acts.
    /// </summary>
    public void Activate(PlayerMonsterInstance playerMonsterInstance, SkillCondition condition)
    {
        battleController = SkillInstance.lab;
        _condition = condition;
        _isValidDelegate = condition.Activate();
        Activate(playerMonsterInstance);
    }

    /// <summary>
    /// The outcome and its condition are taken off.
    /// </summary>
    public void DeActivateWithCondition()
    {
        DeActivate();
        _condition.DeActivate();
    }

    /// <summary>
    /// The outcome has acted for the monster: the battle's skill event.
    /// </summary>
    protected void Excuted(PlayerMonsterInstance playerMonsterInstance)
    {
        battleController.SkillExcuted(this, playerMonsterInstance);
    }
}

/// <summary>
/// A passive that is an outcome under its condition (a leader skill's).
/// </summary>
public class OutcomePassiveSkill : PassiveSkill2
{
    SkillCondition _condition;
    SkillOutcome _outcome;

    public OutcomePassiveSkill(SkillCondition condition, SkillOutcome outcome)
    {
        _condition = condition;
        _outcome = outcome;
    }

    public override void Activate(PlayerMonsterInstance caster)
    {
        _outcome.Activate(caster, _condition);
    }

    public override void DeActivate(PlayerMonsterInstance caster)
    {
        _outcome.DeActivateWithCondition();
    }
}
