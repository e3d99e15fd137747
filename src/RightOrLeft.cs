/// <summary>
/// How DBB lines a part up in a dialog box.
/// </summary>
public enum RightOrLeft {
    LeftToBottom,
    LeftToBottomAddTwoPreviousPosition
}
