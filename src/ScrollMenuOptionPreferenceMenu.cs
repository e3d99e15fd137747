using UnityEngine;

/// <summary>
/// A row of the preference lists: its label, its place in the list and the item it stands for.
/// </summary>
public class ScrollMenuOptionPreferenceMenu : ScrollMenuOption
{
    public TextContent label;
    public int index;

    #region inner class for passing data to constructor
    public class Content
    {
        public string label;
        public int index;
        public object data;

        public Content(string label, int index, object data)
        {
            this.label = label;
            this.index = index;
            this.data = data;
        }
    }
    #endregion

    /// <summary>
    /// The row shows the label; data becomes the item the row stands for.
    /// </summary>
    protected override void _Init()
    {
        Content content = (Content)data;
        label.text = content.label;
        index = content.index;
        data = content.data;
    }
}
