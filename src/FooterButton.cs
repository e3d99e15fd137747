public class FooterButton : Button
{
    public enum Identifier
    {
        INVENTORY, TEAM, WORLDMAP, SHOP, SOCIAL, PREFERENCE
    };

    public Identifier identifier;

    /// <summary>
    /// The first view of each section, in the order of Identifier.
    /// </summary>
    static readonly ViewIndex[] _firstViews = {
        ViewIndex.INVENTORY_TAB_LIST, ViewIndex.TEAM_SELECTION_MULTI, ViewIndex.WORLDMAP_WORLD_MAP,
        ViewIndex.SHOP_MENU, ViewIndex.SOCIAL_MENU, ViewIndex.PREFERENCES_MAINMENU
    };

    /// <summary>
    /// Indexed by the identifier's number, so _firstViews must keep Identifier's order and length.
    /// An identifier past its end throws.
    /// </summary>
    public ViewIndex firstView { get { return _firstViews[(int)identifier]; } }

    /// <summary>
    /// A tap switches to the section's first view, unless it is on screen already.
    /// </summary>
    void Awake()
    {
        // Replaces any earlier onClick.
        onClick = (btn) => {
            if (ViewController.currentView == null || ViewController.currentView.viewIdentifier != firstView)
                ViewController.SwitchView(firstView);
        };
    }

    public override void Hover()
    {
    }

    public override void Leave()
    {
    }
}
