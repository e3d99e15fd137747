using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hint shown over a player monster's face; SkillInstance keeps the list of them.
/// </summary>
public class LessHpCanUseControl : MonoBehaviour
{
    public PlayerMonsterInstance playerInstance;

    public bool TheSkillHadUse;

    public bool TheSkillHadUseTemp;

    public void Reset(PlayerMonsterInstance playerMonsterInstance, GameObject root, List<LessHpCanUseControl> hints)
    {
        playerInstance = playerMonsterInstance;
    }

    public void AutoDestroy()
    {
        Destroy(gameObject);
    }
}
