using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for list screens; on entry it hides the list and points its taps at OnItemTapped, and once
/// entered it lays the stored rows out again.
/// </summary>
public abstract class ListView : View {
    protected ListPrefab listPrefab;

    private int _lastTopTime = 0;

    /// <summary>
    /// The rows' data, laid out by _RefreshList with the row prefab listItem_Prefab.
    /// </summary>
    protected List<object> storedItemList = new List<object>();
    protected GameObject listItem_Prefab;
    float _restoredPosition;

    /// <summary>
    /// The row prefab, and the object rows made by the view itself go under: the view.
    /// </summary>
    protected GameObject itemPrefab {
        get { return listItem_Prefab; }
        set { listItem_Prefab = value; }
    }

    protected GameObject rowsPrefab {
        get { return gameObject; }
    }

    /// <summary>
    /// The data the screen was last opened with; a setup without data keeps it.
    /// </summary>
    View.ViewData _screenData;

    /// <summary>
    /// The list, as it scrolls.
    /// </summary>
    protected ListPrefab scrollView { get { return listPrefab; } }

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

    public override void OnEnterDidFinish() {
        _RefreshList();
    }

    public abstract void OnItemTapped(object data, ScrollMenuOption listOption) ;

    /// <summary>
    /// A row's tap, handed on to OnItemTapped.
    /// </summary>
    protected void onItemTapped(object data, ScrollMenuOption listOption) {
        OnItemTapped(data, listOption);
    }

    /// <summary>
    /// Puts a list from the shared list prefab on the view in place of the one it had, its areas
    /// under it, to open at restoredPosition (the top with none); the title is the view's.
    /// </summary>
    protected void InitList(float? restoredPosition, string title) {
        if (listPrefab != null)
            Destroy(listPrefab.gameObject);
        _restoredPosition = restoredPosition.Default(0f);
        _titleName = title;
        listPrefab = ((GameObject)Instantiate(Core.instance.importGlobalPrefab.ListPrefab)).GetComponent<ListPrefab>();
        listPrefab.transform.parent = transform;
        listPrefab.MakeAreas();
        listPrefab.onItemTapped = OnItemTapped;
    }

    /// <summary>
    /// Lays the stored rows out in a new list and shows it; a row is as high as its renderer.
    /// </summary>
    protected virtual void _RefreshList() {
        InitList(_restoredPosition, _titleName);
        ListViewAdapter adapter = new ListViewAdapter();
        foreach (object item in storedItemList)
            adapter.Add(item);
        listItem_Prefab.GetOrAddComponent<MeshRenderer>();
        listPrefab.Setup(adapter, listItem_Prefab, _restoredPosition);
    }

    /// <summary>
    /// Drops the rows made under the view, for new ones.
    /// </summary>
    protected void _RenewAdapter() {
        for (int i = rowsPrefab.transform.childCount - 1; i >= 0; i--) {
            Transform row = rowsPrefab.transform.GetChild(i);
            if (row.GetComponent<ScrollMenuOption>() != null) {
                row.parent = null;
                Destroy(row.gameObject);
            }
        }
    }

    /// <summary>
    /// Puts the rows made for the view under it, each named by its place.
    /// </summary>
    protected void _attachItemsToView(List<GameObject> items) {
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
                row.localPosition = new Vector3(0, _restoredPosition - place++, 0);
        }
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
        View.ViewData profile = GetScreenData().getItem(CONST.VIEW_DATA.MONSTER_PROFILE_DATA);
        TransitionCanvasFade.FadeOutLoad<View_RankingMonsterProfile>(Constant.scenes_monsterProfile, profile, 0.2f, false);
    }

    /// <summary>
    /// Returns to the view this one was opened from.
    /// </summary>
    protected void goBack() {
        ViewController.Back();
    }
}
