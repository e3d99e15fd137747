using UnityEngine;

public class WorldMapZoneButton : Button
{
    public Zone.Type identifier = Zone.Type.NONE;
    public string highLightSpriteName;
    public tk2dSprite cloud_Sprite;
    public string zoneName;
    private Zone _zone;

    /// <summary>
    /// The zone the button stands for: its name, and the cloud over it while it is locked.
    /// </summary>
    public Zone zone
    {
        set
        {
            _zone = value;
            zoneName = value.name;
            // Read once when set, so the cloud does not follow a later unlock. A null zone throws.
            cloud_Sprite.gameObject.SetActive(value.isLocked);
        }
    }

    public override void Hover()
    {
    }

    public override void Leave()
    {
    }
}
