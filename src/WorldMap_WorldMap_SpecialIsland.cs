using UnityEngine;
public class WorldMap_WorldMap_SpecialIsland : iMonoBehaviour
{
    public WorldMap_WorldMap_SpecialIsland()
    {
    }
    private void Start()
    {
    }
    /// <summary>
    /// Ignores its argument, so any value, including null, is accepted.
    /// </summary>
    private void HandleMessage(object i)
    {
    }
}
