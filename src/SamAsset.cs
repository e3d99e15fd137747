using UnityEngine;

public class SamAsset : MonoBehaviour
{

    public Transform enemyHPBar;
    public Transform playerHPBar;

    /// <summary>
    /// Both transforms must be assigned in the inspector, or this throws.
    /// </summary>
    void Awake()
    {
        GamePlayBar dd = enemyHPBar.GetComponent<GamePlayBar>();
        GamePlayBar ds = playerHPBar.GetComponent<GamePlayBar>();
    }
}
