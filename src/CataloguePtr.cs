using System.Collections.Generic;

/// <summary>
/// The game's catalogue: the zones by Zone.Type.
/// </summary>
public class CataloguePtr
{
    public static CataloguePtr instance = new CataloguePtr();

    public List<Zone> zones = new List<Zone>();
}
