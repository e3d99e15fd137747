using UnityEngine;

/// <summary>
/// CLass cha dai dien cac dieu kien kich hoat cac acty
/// </summary>
public abstract class SkillCondition
{
    /// <summary>
    /// Returns the delegate that outcomes call to check the condition.
    /// </summary>
    public abstract BoolDelegate Activate();

    public abstract void DeActivate();

    /// <summary>
    /// kiem tra neu cac dieu kien trong skillcodition dc dap ung thi tra ve true nguoc lai false
    /// </summary>
    /// <returns></returns>
    protected abstract bool IsValid();
}
