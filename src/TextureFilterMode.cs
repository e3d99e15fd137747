/// <summary>
/// How a card thumbnail is blurred; the value indexes CardIcon.tk2dIcons.
/// </summary>
public enum TextureFilterMode {
}
