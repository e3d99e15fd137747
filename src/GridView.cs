using UnityEngine;

/// <summary>
/// Base for grid screens. The go-top button asks the tab bar first and scrolls the grid to the top
/// only if the tab bar did not handle it.
/// </summary>
public abstract class GridView : View {
    protected GridPrefab gridPrefab;

    /// <summary>
    /// The title's panel, and the cell _RefreshList lays the grid's data out with.
    /// </summary>
    public ContainerObject titleDialog_CO;
    protected GameObject gridItem_Prefab;

    /// <summary>
    /// The grid, made if the view has none yet.
    /// </summary>
    protected GridPrefab gridDisplay {
        get {
            if (gridPrefab == null)
                _NewGrid();
            return gridPrefab;
        }
    }

    private int _lastTopTime = 0;

    public override void SetupTitleBar() {
        base.SetupTitleBar();

        MenuTitleBar titleBar = (MenuTitleBar)UnityEngine.Object.FindObjectOfType(typeof(MenuTitleBar));
        if (titleBar != null) {
            titleBar.SetGoTopAction(() => {
                _lastTopTime = GameTimer.currentTime;
                // With no filter shown, it always scrolls to the top.
                if (!_ShowFilter() || TopNavigation.ClickTabInTopNavigation(this.GetType().Name) == false) {
                    gridPrefab.goTop();
                }
            });
        }

    }

    /// <summary>
    /// Hides the grid before the refresh; a subclass is expected to show it again.
    /// </summary>
    public override void WillEnter() {
        if (_lastTopTime != 0)
            UnityUtil.AssertDisplayGood(_lastTopTime, GameTimer.currentTime, "GridView WillEnter");
        // The view's grid is made on its first entry: the shared grid prefab under the view.
        if (gridPrefab == null)
            _NewGrid();
        gridPrefab.gameObject.SetActive(false);
        gridPrefab.onItemTapped = OnItemTapped;
        _RefreshList();
    }

    public virtual void OnItemTapped(object data, GridOption gridOption) {
    }

    /// <summary>
    /// A new grid in place of the old one, for the view to lay its new data out in; the grid
    /// fills the view (the title bar of the size given is not drawn over it here).
    /// </summary>
    protected void _RenewAdapter(MenuTitleBarSize titleSize) {
        Destroy(gridPrefab.gameObject);
        _NewGrid();
    }

    void _NewGrid() {
        gridPrefab = NGUITools.AddChild(gameObject, Core.instance.importGlobalPrefab.GridPrefab).GetComponent<GridPrefab>();
        gridPrefab.MakeAreas();
        gridPrefab._itemWidth = 1;
        gridPrefab.onItemTapped = OnItemTapped;
    }

    /// <summary>
    /// Lays the grid's data out, a cell of gridItem_Prefab each, and shows the grid.
    /// </summary>
    protected virtual void _RefreshList() {
        gridItem_Prefab.GetOrAddComponent<MeshRenderer>();
        gridItem_Prefab.GetOrAddComponent<BoxCollider>();
        gridPrefab.Setup(gridPrefab.adapter, gridItem_Prefab, ITEMS_PER_ROW, 0);
        gridPrefab.gameObject.SetActive(true);
    }

    /// <summary>
    /// Cells a row of the grid.
    /// </summary>
    protected const int ITEMS_PER_ROW = 5;

    /// <summary>
    /// Whether the grid has a filter on its tab bar; none by default.
    /// </summary>
    protected virtual bool _ShowFilter() {
        return false;
    }
}
