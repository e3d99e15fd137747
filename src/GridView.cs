using UnityEngine;

/// <summary>
/// Base for grid screens. The go-top button asks the tab bar first and scrolls the grid to the top
/// only if the tab bar did not handle it.
/// </summary>
public abstract class GridView : View {
    protected GridPrefab gridPrefab;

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
        gridPrefab.gameObject.SetActive(false);
        gridPrefab.onItemTapped = OnItemTapped;
        _RefreshList();
    }

    public abstract void OnItemTapped(object data, GridOption gridOption) ;

    protected abstract void _RefreshList() ;
    protected abstract bool _ShowFilter() ;
}
