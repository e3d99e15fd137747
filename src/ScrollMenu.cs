namespace ScrollMenu
{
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
