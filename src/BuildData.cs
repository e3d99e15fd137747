/// <summary>
/// A language's data in the build settings (DradazoBuildSetting, iBuildSetting).
/// </summary>
[System.Serializable]
public class BuildData {
}
