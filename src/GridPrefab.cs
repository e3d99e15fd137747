/*
 * Lays data out as a scrolling grid of rows of _itemsPerRow cells, reusing the item pool it
 * inherits from ListPrefab and tracking a window of rows instead of single items. Setup takes back
 * pooled and flushed objects, counts rows, then hands over to base.Setup, which calls the
 * overrides here for index adjustment, layout and per-item setup. Scrolling runs through
 * _PositionChange: it clamps the container's y, shifts _firstRowIndex/_lastRowIndex by one row at
 * the edges, and passes the new y to _OnPositionChange to recompute the visible row window.
 * _SetupItem keys each cell's GridOption by its data in _seenItemDict, and the tap wrapper
 * installed in Setup reads it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GridPrefab : ListPrefab {
    /// <summary>
    /// Shares its name with ListPrefab.onItemTapped and hides it; Setup assigns the base one
    /// itself, so callers of GridPrefab set this one and receive the cell's GridOption instead of a
    /// ScrollMenuOption.
    /// </summary>
    public System.Action<object, GridOption> onItemTapped;

    /// <summary>
    /// Column step: a cell's local x is its column times this.
    /// </summary>
    public float _itemWidth;
    public float _itemMargin;
    public float _canvasAreaWidth;
    /// <summary>
    /// Divisor in every row and column calculation, so it must be positive; Setup sets it, and a
    /// zero would make the integer modulo in _SetupAllData throw.
    /// </summary>
    public int _itemsPerRow;
    /// <summary>
    /// Number of rows in the window; Setup, goTop and _AdjustIndex build the row indices from it.
    /// </summary>
    public int _rowsShowCount;
    /// <summary>
    /// First and last rows of the visible window; _SetupAllData places pool item i in row
    /// _firstRowIndex + i / _itemsPerRow.
    /// </summary>
    public int _firstRowIndex;
    public int _lastRowIndex;
    /// <summary>
    /// Row count, rounded up: 10 items at 3 per row give 3.33, so 4 rows.
    /// </summary>
    public int _itemRows;
    /// <summary>
    /// Maps each laid-out data object to the GridOption last set up for it; an entry is overwritten
    /// when the same data is set up again, and Refresh(adapter) replaces the whole map.
    /// </summary>
    private Dictionary<object, GridOption> _seenItemDict = new Dictionary<object, GridOption>();
    /// <summary>
    /// Set by _SetupItem to the object showing data index 0; both Refresh overloads read it, so it
    /// must have been set before them.
    /// </summary>
    public GameObject firstItem;

    /// <summary>
    /// The data the grid lays out.
    /// </summary>
    public ListViewAdapter adapter {
        get { return _adapter; }
        set { _adapter = value; }
    }

    /// <summary>
    /// Sets the row layout, takes pooled objects back and then runs the shared list setup, which
    /// ends in this class's layout overrides.
    /// </summary>
    public void Setup(ListViewAdapter adapter, GameObject itemTemplate, int itemsPerRow, float restoredPosition, List<GameObject> flushedTempletes = null) {
        _itemsPerRow = itemsPerRow;
        // Read at tap time, so later assignments to onItemTapped take effect; the lookup needs the
        // tapped data to have passed through _SetupItem, which adds the key.
        base.onItemTapped = (data, smo) => onItemTapped(data, _seenItemDict[data]);
        // Counts rows from the adapter passed in, before base.Setup may merge it into an existing
        // _adapter.
        _itemRows = Mathf.CeilToInt((float)adapter.dataList.Count/_itemsPerRow);
        _firstRowIndex = 0;
        _lastRowIndex = _rowsShowCount-1;
        if (_seenItemList != null) {
            foreach (GameObject go in _seenItemList) {
                _itemList.Add(go);
                Vector3 pos = go.transform.localPosition;
                // Objects returned to the pool are pushed back to the configured grid depth.
                pos.z = -GameConfig.Get<float>("prefab_grid_z");
                go.transform.SetLocalPosition(pos);
            }
        }
        _seenItemList = new List<GameObject>();
        if (flushedTempletes != null) {
            foreach (var prefab in flushedTempletes) {
                _itemList.Add(prefab);
            }
        }
        // No onComplete is passed, so if base.Setup meets an inactive instance it returns without
        // laying out.
        base.Setup(adapter, itemTemplate, restoredPosition);
    }

    /// <summary>
    /// Same window logic as the base, counted in rows and bounded by _itemRows; restoredPosition is
    /// not applied here.
    /// </summary>
    protected override void _CheckScrolling(float restoredPosition) {
        _OnPositionChange = (pos) => {
            // find the set of items to show
            int newlastRowIndex = Mathf.Min((int)((_scrollAreaRect.height-pos)/_itemHeight)+3, _itemRows-1);
            // Three spare rows on each side. Scroll height 1000, pos 100, item height 100,
            // container height 300, 20 rows: last = min(9+3, 19) = 12, first = min(max(6-3, 0),
            // 12) = 3.
            int newfirstRowIndex = Mathf.Min(Mathf.Max((int)((_scrollAreaRect.height-pos-_itemsContainerHeight)/_itemHeight)-3, 0), newlastRowIndex);
            // Re-lays out only when the window moved, since each layout touches every pooled
            // object.
            if (newlastRowIndex != _lastRowIndex || newfirstRowIndex != _firstRowIndex) {
                _lastRowIndex = newlastRowIndex;
                _firstRowIndex = newfirstRowIndex;
                _SetupAllData(_firstRowIndex);
            }
        };

        // Runs the position check once, which also calls the callback just installed.
        _PositionChange();
    }

    /// <summary>
    /// Drops the old data's GridOptions, then base.Refresh swaps the adapter and resets the item
    /// indices; its _AdjustIndex and _SetupAllData calls reach the overrides here, which work on
    /// rows, so the row window becomes _lastRowIndex-_rowsShowCount+1 to _lastRowIndex.
    /// </summary>
    public override void Refresh(ListViewAdapter adapter) {
        _seenItemDict = new Dictionary<object, GridOption>();
        base.Refresh(adapter);
        // Sets the first item's local z to 0, keeping its local x and y.
        Vector3 v = firstItem.transform.localPosition;
        firstItem.transform.localPosition = new Vector3(v.x, v.y, 0);
    }

    /// <summary>
    /// Same layout pass as the other overload, keeping the adapter and the GridOption map.
    /// </summary>
    public override void Refresh() {
        base.Refresh();
        Vector3 v = firstItem.transform.localPosition;
        firstItem.transform.localPosition = new Vector3(v.x, v.y, 0);
    }

    /// <summary>
    /// Item i shows data index firstRow·perRow + i, wrapped when it runs past the end. With 10
    /// items, 3 per row and firstRow 3, i = 2 gives 11, which wraps to 1. With no data the items
    /// are hidden.
    /// </summary>
    protected override void _SetupAllData(int startIndex) {
        // startIndex is not read; rows come from _firstRowIndex.
        int dataList_Count = _adapter.dataList.Count;
        for (int i = 0; i < _itemList.Count; ++i) {
            // Null-checked because pooled objects may already have been destroyed.
            if (_itemList[i]) _itemList[i].SetActive(dataList_Count > 0);
            if (dataList_Count == 0) continue;
            int index = _firstRowIndex*_itemsPerRow+i;
            index = (index < dataList_Count)?index:index%dataList_Count;
            if (_itemList[i]) {
                // Row y uses the unwrapped index, so wrapped cells keep stacking downward:
                // firstRow 3, 3 per row, i = 2 gives 11/3 = row 3, y = -3 * item height.
                _itemList[i].transform.localPosition = new Vector3((i%_itemsPerRow)*_itemWidth,((_firstRowIndex*_itemsPerRow+i)/_itemsPerRow)*-_itemHeight,_itemList[i].transform.localPosition.z);

                Vector3 tp = _itemList[i].transform.position;
                // Forces world z to 0 after the local move, overriding the local z kept just
                // above.
                _itemList[i].transform.position = new Vector3(tp.x, tp.y, 0);

                // _SetupItem then replaces x with the column of the wrapped index: 11 wraps to 1
                // with 10 items, so column 1.
                _SetupItem(_itemList[i], index);
            }
        }
    }

    protected override void _PositionChange(bool checkMoveDown = true, bool checkMoveUp = true) {
        // do connect position
        var tmpPos = itemsContainer.transform.localPosition;
        tmpPos.z = -GameConfig.Get<float>("prefab_grid_z");

        itemsContainer.transform.SetLocalPosition(GUIManager.DisableVerticalCoord((Vector2)itemsContainer.transform.localPosition));

        // self close
        if (_itemShowCount > _adapter.dataList.Count) {
            // _itemShowCount counts items, compared here with the number of data entries; when
            // everything fits, the container is pinned to the top.
            itemsContainer.transform.position = new Vector2(itemsContainer.transform.position.x, _scrollAreaRect.height);
        } else {
            var posY = itemsContainer.transform.position.y;
            bool currentMoveDown = false;
            bool currentMoveUp = false;

            if (posY > _scrollAreaRect.height) {
                posY = _scrollAreaRect.height;
            } else {
                // posY starts at or below the scroll height here, so it can only exceed height +
                // _itemHeight when this lower bound does.
                posY = Mathf.Max(posY, _itemHeight/2+_itemsContainerHeight);
                currentMoveDown = (posY > _scrollAreaRect.height+_itemHeight);
            }


            if (currentMoveDown) {
                // Shows one row earlier and moves the container up one row height so the content
                // stays in place; without checkMoveDown it only steps back down.
                if (checkMoveDown) {
                    _firstRowIndex--;
                    posY += _itemHeight;
                    _lastRowIndex--;
                } else {
                    posY -= _itemHeight;
                }
            } else {
                float distToFirst = (_scrollAreaRect.height)-posY+_itemsContainerHeight;
                // Row-aware threshold. With _itemShowCount 10 and 5 per row: 9/5 = 1, 1/2 = 0, so
                // (0+1) rows and a limit of 0.5h; with 21: 20/5 = 4, 4/2 = 2, so 3 rows and a
                // limit of -1.5h.
                if (distToFirst < _itemHeight/2+_itemHeight-(Mathf.FloorToInt((_itemShowCount-1)/_itemsPerRow)/2+1)*_itemHeight) {
                    currentMoveUp = true;
                    if (checkMoveUp) {
                        _firstRowIndex++;
                        posY -= _itemHeight;
                        _lastRowIndex++;
                    } else {
                        posY -= _itemHeight;
                    }
                }
            }
            // Writes back only y, keeping x and z.
            itemsContainer.transform.position = new Vector3(itemsContainer.transform.position.x, posY, itemsContainer.transform.position.z);

            // Re-lays out only after an index actually moved; rows are not wrapped here, and data
            // indices wrap in _SetupAllData.
            if ((currentMoveDown && checkMoveDown) || (currentMoveUp && checkMoveUp)) {
                _SetupAllData(_firstRowIndex);
            }
        }

        // Passes the container's world y to the window calculation installed by _CheckScrolling.
        if (_OnPositionChange != null) {
            _OnPositionChange(itemsContainer.transform.position.y);
        }
    }

    protected override void _AdjustIndex() {
        // Places the window so it ends at _lastRowIndex: last 5 with 4 rows shown gives first 2.
        _firstRowIndex = Mathf.FloorToInt(_lastRowIndex-_rowsShowCount+1);
    }

    /// <summary>
    /// Records each item's grid edges and world bounds, keyed by its data object, and fills the
    /// cell with its data before the base class wires up the tap.
    /// </summary>
    protected override void _SetupItem(GameObject go, int index) {
        // index arrives already wrapped; 7 at 3 per row is row 2, column 1.
        int colIndex = index%_itemsPerRow;

        // Sets x from the data's column, overriding the x that _SetupAllData computed from the
        // pool slot.
        go.transform.localPosition = new Vector3(colIndex*_itemWidth,go.transform.localPosition.y,go.transform.localPosition.z);

        GridOption gridOption = go.GetComponent<GridOption>();
        gridOption.isFirstRow = index < _itemsPerRow;
        // With 10 items at 3 per row (4 rows), index 9 is in row 3 and is the last row even though
        // that row holds one cell.
        gridOption.isLastRow = (index/_itemsPerRow) == _itemRows-1;
        gridOption.isFirstColumn =  colIndex == 0;
        gridOption.isLastColumn = colIndex == _itemsPerRow-1;
        // World-space box from the cell's corner, half a cell right and up; depth comes from the
        // collider, which must be a BoxCollider.
        gridOption.bounds = new Bounds(
            new Vector3(
                go.transform.position.x+_itemWidth/2,
                go.transform.position.y+_itemHeight/2,
                go.transform.position.z
                ),
            new Vector3(
                _itemWidth,
                _itemHeight,
                (go.collider as BoxCollider).size.z
                )
            );
        // Duplicate data objects share a key, so the last one set up wins.
        _seenItemDict[_adapter.dataList[index].data] = gridOption;
        gridOption.Init(_adapter.dataList[index].data);
        // Init runs on every layout, but RunSetup only while isSetup is false.
        if (!gridOption.isSetup)
            gridOption.RunSetup();

        // Stays on whichever object last showed index 0, which the Refresh overloads depend on.
        if (index == 0)
            firstItem = go;
        // The base wires the tap through base.onItemTapped, which Setup replaced with the
        // GridOption lookup.
        base._SetupItem(go, index);
    }

    /// <summary>
    /// Stops any running tween, then moves the container to the scroll area's y over 0.2 s; when it
    /// finishes, the row window is reset and laid out again.
    /// </summary>
    public override void goTop(System.Action onComplete = null) {
        itemsContainer.iTweenStop();

        Hashtable hash = new Hashtable();
        hash.Add("position", new Vector3(itemsContainer.transform.position.x,_scrollAreaRect.y));
        hash.Add("islocal", false);
        hash.Add("time", 0.2f);
        hash.Add("easetype", "linear");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", (System.Action<object>)((newVal) => {
            _firstRowIndex = 0;
            _lastRowIndex = _rowsShowCount-1;

            // With _lastRowIndex = _rowsShowCount-1 this gives _firstRowIndex 0.
            _AdjustIndex();
            _SetupAllData(_firstRowIndex);
            if (onComplete != null) {
                onComplete();
            }
        }));
        iTween.MoveTo(itemsContainer, hash);
    }

    public override void goBot(System.Action onComplete = null) {
        itemsContainer.iTweenStop();

        Hashtable hash = new Hashtable();
        // Target y is two rows short of the row count, less the container height: y 0, 4 rows,
        // height 100, container 300 gives 200 - 300 = -100.
        hash.Add("position", new Vector3(itemsContainer.transform.position.x,_scrollAreaRect.y+(_itemRows-2)*_itemHeight-_itemsContainerHeight));
        hash.Add("islocal", false);
        hash.Add("time", 0.2f);
        hash.Add("easetype", "linear");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", (System.Action<object>)((newVal) => {
            _firstItemIndex = _adapter.dataList.Count-_itemShowCount;
            _lastItemIndex = _adapter.dataList.Count-1;

            _AdjustIndex();
            _SetupAllData(_firstRowIndex);
            if (onComplete != null) {
                onComplete();
            }
        }));
        iTween.MoveTo(itemsContainer, hash);
    }

    /// <summary>
    /// When CityMap.ForceTop returns false, recomputes the item height and container height and
    /// moves the container to the top of the scroll area.
    /// </summary>
    public void ForceTop()
    {
        if (CityMap.ForceTop(itemsContainer) == false)
        {
            _itemHeight = _itemTemplatePrefab.renderer.bounds.size.y;

            // With _itemShowCount 9 and 10 rows this is min(3+2, 10) = 5 rows, so the container
            // height is 4 item heights.
            int rows = Mathf.Min((_itemShowCount/3)+2, _itemRows);
            _itemsContainerHeight = (rows-1)*_itemHeight;

            // do constrain
            itemsContainer.transform.localPosition = new Vector3(itemsContainer.transform.localPosition.x, _scrollAreaRect.height);

            // The collider is resized only if the container has one, to screen width by container
            // height.
            BoxCollider container_collider = itemsContainer.GetComponent<BoxCollider>();
            if (container_collider)
                container_collider.size = new Vector3(Screen.width, _itemsContainerHeight);
        }
    }
}
