/*
 * Holds the transforms of the enemy and player hp bars.
 */
using UnityEngine;

public class SamAsset : MonoBehaviour
{

    public Transform enemyHPBar;
    public Transform playerHPBar;

    void Awake()
    {
        enemyHPBar.GetComponent<GamePlayBar>();
        playerHPBar.GetComponent<GamePlayBar>();
    }
}
