using UnityEngine;

/// <summary>
/// Base for effects that run only while _isValidDelegate returns true.
/// </summary>
public abstract class SkillOutcome
{
    protected BoolDelegate _isValidDelegate;

    public abstract void DeActivate();

    protected abstract void Activate(PlayerMonsterInstance playerMonsterInstance);
}
