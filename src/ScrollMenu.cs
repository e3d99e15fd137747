namespace ScrollMenu
{
    /// <summary>
    /// Where a list scrolls to.
    /// </summary>
    public enum ScrollPosition
    {
        TOP
    }

    /// <summary>
    /// A row's menu: its data, and what a tap on the row calls with the data and the row.
    /// </summary>
    public class ScrollMenu
    {
        public object data;
        public System.Action<object, ScrollMenuOption> onTapped;

        public ScrollMenu(object data, System.Action<object, ScrollMenuOption> onTapped)
        {
            this.data = data;
            this.onTapped = onTapped;
        }
    }
}
