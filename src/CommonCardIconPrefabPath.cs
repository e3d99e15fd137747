/// <summary>
/// Resources paths of the shared card-icon prefabs.
/// </summary>
public static class CommonCardIconPrefabPath
{
    public const string card_create02_animation_CardIcon = "Prefabs/CardIcon";
}
