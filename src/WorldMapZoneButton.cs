using UnityEngine;

public class WorldMapZoneButton : Button
{
    public Zone.Type identifier = Zone.Type.NONE;
    public string highLightSpriteName;
    public tk2dSprite cloud_Sprite;
    public string zoneName;
    private Zone _zone;

    public Zone zone
    {
        set {}
    }

    public override void Hover()
    {
    }

    public override void Leave()
    {
    }
}
