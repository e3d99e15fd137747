using UnityEngine;

public class LeaderSkill
{
    public int skillId;

    /// <summary>
    /// The leader skill in force in the battle, and its caster (the team's leader); the tower's
    /// battle shows a boosted skill's text (boostText_P) where boostText_T stands.
    /// </summary>
    public static LeaderSkill instance;
    public PlayerMonsterInstance caster;
    public GameObject boostText_P;
    public Transform boostText_T;

    public LeaderSkill(int skill_id)
    {
        // Only the id is set; caster and the boost text stay null until assigned.
        skillId = skill_id;
    }
}
