/*
 * Stores the team index that a tab in Team_SetMultiTeammate_View selects.
 */
using UnityEngine;

public class TeamTabButton_Prefab : MonoBehaviour
{
    public int index = 0;
}
