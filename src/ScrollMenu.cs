namespace ScrollMenu
{
    /// <summary>
    /// Where a list scrolls to.
    /// </summary>
    public enum ScrollPosition
    {
        TOP
    }
}
