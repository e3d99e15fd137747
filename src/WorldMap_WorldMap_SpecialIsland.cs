using UnityEngine;
public class WorldMap_WorldMap_SpecialIsland : iMonoBehaviour
{
    public WorldMap_WorldMap_SpecialIsland()
    {
    }
    private void Start()
    {
        HandleMessage(null);
    }
    /// <summary>
    /// Shows the island while the world has a special zone. Ignores its argument, so any value,
    /// including null, is accepted.
    /// </summary>
    private void HandleMessage(object i)
    {
        gameObject.SetActive(CataloguePtr.instance.zones[(int)Zone.Type.SPECIAL] != null);
    }
}
