using UnityEngine;

/// <summary>
/// Base for list screens; on entry it hides the list and points its taps at OnItemTapped.
/// </summary>
public abstract class ListView : View {
    protected ListPrefab listPrefab;

    /// <summary>
    /// The object the view's own rows are made under (the view itself), and the row its list is
    /// made of.
    /// </summary>
    protected GameObject rowsPrefab;
    protected GameObject itemPrefab;

    private int _lastTopTime = 0;

    private float _listPosition;

    /// <summary>
    /// The data the screen was last opened with; a setup without data keeps it.
    /// </summary>
    private View.ViewData _screenData;

    public override void Setup(View.ViewData data) {
        base.Setup(data);
        if (data != null)
            _screenData = data;
    }

    public override void WillEnter() {
        if (_lastTopTime != 0)
            UnityUtil.AssertDisplayGood(_lastTopTime, GameTimer.currentTime, "ListView WillEnter");
        listPrefab.gameObject.SetActive(false);
        listPrefab.onItemTapped = OnItemTapped;
    }

    /// <summary>
    /// The list laid out while the view was set up shows once it is on screen.
    /// </summary>
    public override void OnEnterDidFinish() {
        listPrefab.gameObject.SetActive(true);
    }

    public abstract void OnItemTapped(object data, ScrollMenuOption listOption) ;

    /// <summary>
    /// A row's tap, handed on to OnItemTapped.
    /// </summary>
    protected void onItemTapped(object data, ScrollMenuOption listOption) {
        OnItemTapped(data, listOption);
    }

    /// <summary>
    /// Makes the view's list (from the global list prefab) to open at storedPosition, the top with
    /// none; a title given names the view's title bar.
    /// </summary>
    protected void InitList(float? storedPosition, string title) {
        rowsPrefab = gameObject;
        _listPosition = storedPosition.Default(0f);
        if (!string.IsNullOrEmpty(title))
            _titleName = title;
        if (listPrefab == null)
            _NewList();
    }

    /// <summary>
    /// Drops the list and the rows made under the view, for new ones.
    /// </summary>
    protected void _RenewAdapter() {
        for (int i = rowsPrefab.transform.childCount - 1; i >= 0; i--) {
            Transform row = rowsPrefab.transform.GetChild(i);
            if (row.GetComponent<ScrollMenuOption>() != null) {
                row.parent = null;
                Destroy(row.gameObject);
            }
        }
        Destroy(listPrefab.gameObject);
        _NewList();
    }

    /// <summary>
    /// Lays the adapter's data out in a new list, a row of itemPrefab each, and shows it.
    /// </summary>
    protected void _SetupList(ListViewAdapter adapter) {
        _RenewAdapter();
        listPrefab.onItemTapped = OnItemTapped;
        listPrefab.gameObject.SetActive(true);
        listPrefab.Setup(adapter, itemPrefab, _listPosition);
    }

    /// <summary>
    /// Puts the rows made for the view under it, each named by its place.
    /// </summary>
    protected void _attachItemsToView(System.Collections.Generic.List<GameObject> items) {
        for (int i = 0; i < items.Count; i++) {
            items[i].transform.parent = rowsPrefab.transform;
            items[i].name = "ListView[Item " + i + "]";
            items[i].SetActive(true);
        }
    }

    /// <summary>
    /// Lays the rows under the view out one under another, from the stored position.
    /// </summary>
    protected void SetupListPos() {
        int place = 0;
        foreach (Transform row in rowsPrefab.transform) {
            if (row.GetComponent<ScrollMenuOption>() != null)
                row.localPosition = new Vector3(0, _listPosition - place++, 0);
        }
    }

    /// <summary>
    /// A list under the view, with its drag layer, scroll area, canvas and rows' container, as
    /// high as the screen.
    /// </summary>
    void _NewList() {
        listPrefab = new GameObject("list").AddComponent<ListPrefab>();
        listPrefab.transform.parent = transform;
        listPrefab.dragDetectionLayer = new GameObject("dragDetectionLayer");
        listPrefab.scrollArea = new GameObject("scrollArea");
        listPrefab.canvasArea = new GameObject("canvasArea");
        listPrefab.itemsContainer = new GameObject("itemsContainer");
        foreach (GameObject area in new[] { listPrefab.dragDetectionLayer, listPrefab.scrollArea, listPrefab.canvasArea, listPrefab.itemsContainer })
            area.transform.parent = listPrefab.transform;
        listPrefab.scrollAreaRect = new Rect(0, 0, OutputScaler.designWidth, Screen.height);
        listPrefab.canvasAreaRect = new Rect(0, 0, OutputScaler.designWidth, Screen.height);
    }

    /// <summary>
    /// The screen's data, and its items as flags and texts.
    /// </summary>
    public View.ViewData GetScreenData() {
        if (_screenData == null)
            _screenData = new View.ViewData();
        return _screenData;
    }

    public View.ViewData getViewBaseData() {
        return GetScreenData();
    }

    public bool getBooleanData(CONST.VIEW_DATA key, bool fallback) {
        object item = GetScreenData().get(key);
        return item is bool ? (bool)item : fallback;
    }

    public string getStringData(CONST.VIEW_DATA key, string fallback) {
        return GetScreenData().get(key) as string ?? fallback;
    }

    /// <summary>
    /// Opens the monster profile the screen's data holds for the tapped row.
    /// </summary>
    protected void _OnItemTapped(object data, ScrollMenuOption listOption) {
        View.ViewData profile = (View.ViewData)GetScreenData().getItem(CONST.VIEW_DATA.MONSTER_PROFILE_DATA);
        TransitionCanvasFade.FadeOutLoad<View_RankingMonsterProfile>(Constant.scenes_monsterProfile, profile, 0.2f, false);
    }

    /// <summary>
    /// Returns to the view this one was opened from.
    /// </summary>
    protected void goBack() {
        ViewController.Back();
    }
}
