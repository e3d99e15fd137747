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
    /// The list, as it scrolls.
    /// </summary>
    protected ListPrefab scrollView_SSSNS { get { return listPrefab; } }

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
    /// Puts a list from the shared list prefab on the view in place of the one it had, its areas
    /// under it, to open at restoredPosition; the title is the view's.
    /// </summary>
    protected void InitList(float restoredPosition, string title) {
        if (listPrefab != null)
            Destroy(listPrefab.gameObject);
        _restoredPosition = restoredPosition;
        _titleName = title;
        listPrefab = ((GameObject)Instantiate(Core.instance.importGlobalPrefab.ListPrefab)).GetComponent<ListPrefab>();
        listPrefab.transform.parent = transform;
        listPrefab.dragDetectionLayer = _ListArea("dragDetectionLayer");
        listPrefab.scrollArea = _ListArea("scrollArea");
        listPrefab.canvasArea = _ListArea("canvasArea");
        listPrefab.itemsContainer = _ListArea("itemsContainer");
        Rect screen = new Rect(0, 0, Screen.width, Screen.height);
        listPrefab.scrollAreaRect = screen;
        listPrefab.canvasAreaRect = screen;
        listPrefab.onItemTapped = OnItemTapped;
    }

    GameObject _ListArea(string name) {
        GameObject area = new GameObject(name);
        area.transform.parent = listPrefab.transform;
        return area;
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
}
