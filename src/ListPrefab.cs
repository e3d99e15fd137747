/*
 * A scrolling list that shows many data entries with a small pool of reused item objects under
 * itemsContainer, wrapping indices so the list loops. MakeAreas builds the child areas; Setup
 * takes or merges the adapter, measures the item height, fills the pool, attaches iScroll and lays
 * the data out, and _CheckScrolling then installs _OnPositionChange and restores a scroll
 * position. _PositionChange clamps the container, shifts the _firstItemIndex/_lastItemIndex window
 * one item at the edges, wraps it and lays out again. Update routes iScroll finger state to swipe
 * detection, and the protected virtual steps are overridden by subclasses such as GridPrefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ListPrefab : iMonoBehaviour {
    /// <summary>
    /// Called after the entry's tapAction with the data and the item's ScrollMenuOption, which is
    /// null when the item has none.
    /// </summary>
    public System.Action<object, ScrollMenuOption> onItemTapped;
    /// <summary>
    /// Set by _CheckScrolling; the end of each _PositionChange calls it with the container's world
    /// y.
    /// </summary>
    protected System.Action<float> _OnPositionChange;
    protected ListViewAdapter _adapter;
    protected Rect _dragDetectionLayerRect;
    protected Rect _scrollAreaRect;
    protected Rect _canvasAreaRect;
    protected iScroll _iScroll;
    protected GameObject _itemTemplatePrefab;
    /// <summary>
    /// Pool size is derived from this rather than from the scroll area.
    /// </summary>
    protected float _canvasAreaHeight;
    /// <summary>
    /// Added into the scroll bounds and window maths; GridPrefab.ForceTop sets it.
    /// </summary>
    protected float _itemsContainerHeight;
    /// <summary>
    /// Taken from the template renderer's height; it divides the area heights.
    /// </summary>
    protected float _itemHeight;
    /// <summary>
    /// Whole items that fit the scroll area: 960 / 100 gives 9.
    /// </summary>
    protected int _itemShowCount;
    protected List<GameObject> _itemList;
    protected List<GameObject> _seenItemList;
    protected int _firstItemIndex;
    protected int _lastItemIndex;
    protected int _currentCursor;
    /// <summary>
    /// Set when a finger lifts and cleared in OnEnable; OnDestroy reads it.
    /// </summary>
    protected bool _isIndexChanged;

    public GameObject dragDetectionLayer;
    public GameObject scrollArea;
    public GameObject canvasArea;
    public GameObject itemsContainer;

    /// <summary>
    /// Setter only: stores the rect and scales the layer to its size, leaving position alone.
    /// </summary>
    public Rect dragDetectionLayerRect {
        set {
            _dragDetectionLayerRect = value;
            dragDetectionLayer.transform.localScale = new Vector3(_dragDetectionLayerRect.width, _dragDetectionLayerRect.height, 1.0f);
        }
    }
    /// <summary>
    /// Setter only: scales the area to the rect and moves it to the configured scroll depth.
    /// </summary>
    public Rect scrollAreaRect {
        set {
            _scrollAreaRect = value;

            var tmpPos = scrollArea.transform.localPosition;
            tmpPos.z = -GameConfig.Get<float>("prefab_scroll_z");

            scrollArea.transform.SetLocalPosition(tmpPos);
            scrollArea.transform.localScale = new Vector3(_scrollAreaRect.width, _scrollAreaRect.height, 1.0f);
        }
    }

    /// <summary>
    /// Setter only; the cached height decides how many pooled items Setup creates.
    /// </summary>
    public Rect canvasAreaRect {
        set {
            _canvasAreaRect = value;
            _canvasAreaHeight = _canvasAreaRect.height;
            canvasArea.transform.localScale = new Vector3(_canvasAreaRect.width, _canvasAreaRect.height, 1.0f);
        }
    }

    /// <summary>
    /// Makes the list's areas under it, each named after its field, and has them fill the screen.
    /// </summary>
    public void MakeAreas() {
        dragDetectionLayer = _Area("dragDetectionLayer");
        scrollArea = _Area("scrollArea");
        canvasArea = _Area("canvasArea");
        itemsContainer = _Area("itemsContainer");
        // Both the scroll and canvas areas take the full screen size; the drag layer is left
        // unscaled.
        Rect screen = new Rect(0, 0, Screen.width, Screen.height);
        scrollAreaRect = screen;
        canvasAreaRect = screen;
    }

    /// <summary>
    /// An empty child of the list, so it moves with it.
    /// </summary>
    GameObject _Area(string name) {
        GameObject area = new GameObject(name);
        area.transform.parent = transform;
        return area;
    }

    /// <summary>
    /// Builds or extends the pool and lays out the first window, or stops early and returns
    /// inactive instances through onComplete.
    /// </summary>
    public void Setup(ListViewAdapter adapter, GameObject itemTemplate, float restoredPosition, System.Action<List<GameObject>> onComplete = null) {
        // With an adapter already held, new entries are appended when no existing entry has the
        // same data reference; the adapter passed in is not kept. Merging [a, b] into [b, c] gives
        // [b, c, a].
        if (_adapter != null) {
            foreach (ListViewAdapter.DataWithAction item in adapter.dataList) {
                bool isAdd = true;
                foreach (ListViewAdapter.DataWithAction itemSeen in _adapter.dataList) {
                    if (itemSeen.data == item.data) {
                        isAdd = false;
                        break;
                    }
                }
                if (isAdd) {
                    _adapter.dataList.Add(item);
                }
            }
        } else _adapter = adapter;
        _itemTemplatePrefab = itemTemplate;
        // The template needs a renderer.
        _itemHeight = itemTemplate.renderer.bounds.size.y;
        _itemShowCount = Mathf.FloorToInt(_scrollAreaRect.height/_itemHeight);

        // clean up the old ones if hidden
        if (_itemList != null) {
            // Inactive pooled objects are destroyed and dropped so the pool is refilled with live
            // ones.
            foreach (var gameObject in _itemList) {
                if (gameObject != null && gameObject.activeSelf == false) {
                    Destroy(gameObject);
                }
            }
            _itemList.RemoveAll(gameObject => gameObject == null || gameObject.activeSelf == false);
        }

        // do run out checking
        List<GameObject> flushedTemplates = new List<GameObject>();
        bool runOutFlag = false;

        // cache list, filled up to the items shown
        if (_itemList == null || _itemList.Count < Mathf.Min(Mathf.FloorToInt(_canvasAreaHeight/_itemHeight)+3, _adapter.dataList.Count)) {
            // Pool target is min(floor(canvas height / item height) + 3, data count): canvas 960,
            // item 100 and 5 entries give min(12, 5) = 5.
            _itemList = _itemList ?? new List<GameObject>();

            // Create items
            while (_itemList.Count < Mathf.Min(Mathf.FloorToInt(_canvasAreaHeight/_itemHeight)+3, _adapter.dataList.Count)) {
                var prefab = (GameObject)Instantiate(itemTemplate);
                // Names carry the pool slot.
                prefab.name = "ListView[Item " + _itemList.Count + "]";
                prefab.transform.parent = itemsContainer.transform;

                // Avoid disable by *after change scene be applied*
                if (prefab.activeSelf == false) {
                    // An instance that comes out inactive stops the filling; it is handed back
                    // through onComplete and layout is skipped.
                    flushedTemplates.Add(prefab);
                    runOutFlag = true;
                    break;
                } else {
                    _itemList.Add(prefab);
                }
            }
        }

        // When the pool ran out, objects already added stay pooled and only onComplete is told.
        if (runOutFlag) {
            if (flushedTemplates.Count > 0 && onComplete != null)
                onComplete(flushedTemplates);
        } else {
            // Window starts at the top.
            _firstItemIndex = 0;
            _lastItemIndex = _itemShowCount-1;

            // scroll container
            _iScroll = scrollArea.GetOrAddComponent<iScroll>();
            // iScroll gets the list, the container, its height and the scroll rect.
            _iScroll.Setup(gameObject, itemsContainer, _itemsContainerHeight, _scrollAreaRect);

            // Gives first = last - show + 1 = 0 here.
            _AdjustIndex();
            _SetupAllData(_firstItemIndex);

            // check restore position
            _CheckScrolling(restoredPosition);
        }
    }

    protected virtual void _CheckScrolling(float restoredPosition) {
        _OnPositionChange = (pos) => {
            // find the set of items to show
            int newlastItemIndex = Mathf.Min((int)((_scrollAreaRect.height-pos)/_itemHeight)+3, _adapter.dataList.Count-1);
            // Three spare items on each side. Height 1000, pos 100, item 100, container 0, 50
            // entries: last = min(9+3, 49) = 12, first = min(max(9-3, 0), 12) = 6.
            int newfirstItemIndex = Mathf.Min(Mathf.Max((int)((_scrollAreaRect.height-pos-_itemsContainerHeight)/_itemHeight)-3, 0), newlastItemIndex);

            // Lays out again only when the window changed.
            if (newlastItemIndex != _lastItemIndex || newfirstItemIndex != _firstItemIndex) {
                _lastItemIndex = newlastItemIndex;
                _firstItemIndex = newfirstItemIndex;
                _SetupAllData(_firstItemIndex);
            }
        };

        // Runs once now, which also fires the new callback.
        _PositionChange();

        // Steps the container down one item at a time until it is within one item of
        // restoredPosition: y 1000, target 650, item 100 goes to 900, 800, 700 and stops. The
        // _itemHeight > 0 check keeps a zero height from looping forever, and targets above the
        // current y leave it unmoved.
        if (restoredPosition != itemsContainer.transform.localPosition.y) {
            while (_itemHeight > 0 && itemsContainer.transform.localPosition.y-_itemHeight > restoredPosition) {
                itemsContainer.transform.Translate(0, -_itemHeight, 0);
            }
        }
    }

    /// <summary>
    /// Replaces the adapter without merging and resets to the top; the pool keeps the size Setup
    /// gave it.
    /// </summary>
    public virtual void Refresh(ListViewAdapter adapter) {
        _adapter = adapter;
        _firstItemIndex = 0;
        _lastItemIndex = _itemShowCount-1;

        _AdjustIndex();
        _SetupAllData(_firstItemIndex);
    }

    /// <summary>
    /// Resets to the top with the current adapter.
    /// </summary>
    public virtual void Refresh() {
        _firstItemIndex = 0;
        _lastItemIndex = _itemShowCount-1;

        _AdjustIndex();
        _SetupAllData(_firstItemIndex);
    }

    /// <summary>
    /// Keeps _lastItemIndex and rebuilds the window from it.
    /// </summary>
    public virtual void RefreshDisplay() {
        _AdjustIndex();
        _SetupAllData(_firstItemIndex);
    }

    /// <summary>
    /// Index wraps around the data count, so the list loops. With no data the items are hidden.
    /// </summary>
    protected virtual void _SetupAllData(int startIndex) {
        // startIndex is not read; layout starts at _firstItemIndex.
        for (int i = 0; i < _itemList.Count; ++i) {
            // Every item is hidden when there is no data, and shown otherwise.
            _itemList[i].SetActive(_adapter.dataList.Count > 0);
            if (_adapter.dataList.Count == 0) continue;
            // Data index wraps: 5 entries, first 3, i = 4 gives 7 % 5 = 2.
            int index = _firstItemIndex+i;
            index %= _adapter.dataList.Count;
            // y uses the wrapped index, so that item sits at -2 item heights.
            _itemList[i].transform.localPosition = new Vector3(0,((_firstItemIndex+i)%_adapter.dataList.Count)*-_itemHeight,_itemList[i].transform.localPosition.z);
            Vector3 tmp = _itemList[i].transform.position;
            // World z is forced to 0 after the local move.
            _itemList[i].transform.position = new Vector3(tmp.x, tmp.y, 0);

            // Each item gets its wrapped data index.
            _SetupItem(_itemList[i], index);
        }
    }

    /// <summary>
    /// With a SpriteCollection that has a box, offsets the current local position by scale times
    /// anchor times box size, so each call offsets again; otherwise centres the object under the
    /// rect's corner: rect (10, 50), scale (4, 2) gives (12, 49, z).
    /// </summary>
    protected void _SetObjectColliderPosition(GameObject go, Rect rect, float z) {
        SpriteCollection sprite = go.GetComponent<SpriteCollection>();
        if (sprite != null && sprite.box != null) {
            Vector3 anchor = sprite.colliderAnchorPoint;
            go.transform.localPosition = new Vector3(go.transform.localPosition.x-go.transform.localScale.x*anchor.x*sprite.box.size.x, go.transform.localPosition.y-go.transform.localScale.y*anchor.y*sprite.box.size.y, z);
        } else {
            go.transform.localPosition = new Vector3(rect.x+go.transform.localScale.x/2, rect.y-go.transform.localScale.y/2, z);
        }
    }

    protected virtual void _PositionChange(bool checkMoveDown = true, bool checkMoveUp = true) {
        var tmpPos = itemsContainer.transform.localPosition;
        tmpPos.z = -GameConfig.Get<float>("prefab_scroll_z");

        itemsContainer.transform.SetLocalPosition(GUIManager.DisableVerticalCoord((Vector2)itemsContainer.transform.localPosition));

        // self close
        if (_itemShowCount > _adapter.dataList.Count) {
            // When all data fits, the container is pinned to the top of the scroll area.
            itemsContainer.transform.position = new Vector2(itemsContainer.transform.position.x, _scrollAreaRect.height);
        } else {
            var posY = itemsContainer.transform.position.y;
            bool currentMoveDown = false;
            bool currentMoveUp = false;

            // Clamps y between the scroll height and half an item plus the container height.
            if (posY > _scrollAreaRect.height) {
                posY = _scrollAreaRect.height;
            } else {
                posY = Mathf.Max(posY, _itemHeight/2+_itemsContainerHeight);
                // This can only hold when the lower bound itself is above height + _itemHeight.
                currentMoveDown = (posY > _scrollAreaRect.height+_itemHeight);
            }

            // Check if we need to move down and point to the next first item
            if (currentMoveDown) {
                // Moves the window up one entry and the container up one item height so the
                // content stays put; without checkMoveDown the container only steps back down.
                if (checkMoveDown) {
                    _firstItemIndex--;
                    posY += _itemHeight;
                    _lastItemIndex--;
                } else {
                    posY -= _itemHeight;
                }
            } else {
                //Check if we need to move up and point to the next first item

                float distToFirst = (_scrollAreaRect.height)-posY+_itemsContainerHeight;
                // With the threshold -_itemHeight/2 this holds only when posY is above height +
                // container height + half an item.
                if (distToFirst < _itemHeight/2-_itemHeight) {
                    currentMoveUp = true;
                    if (checkMoveUp) {
                        _firstItemIndex++;
                        posY -= _itemHeight;
                        _lastItemIndex++;
                    } else {
                        posY -= _itemHeight;
                    }
                }
            }
            // Writes back only y.
            itemsContainer.transform.position = new Vector3(itemsContainer.transform.position.x, posY, itemsContainer.transform.position.z);

            if ((currentMoveDown && checkMoveDown) || (currentMoveUp && checkMoveUp)) {
                // Wraps the window: below 0 it jumps to the last entry (20 entries and 9 shown
                // give first 19, last 27); past the end it returns to the top.
                if (_firstItemIndex < 0) {
                    _firstItemIndex = _adapter.dataList.Count-1;
                    _lastItemIndex = _adapter.dataList.Count-1+_itemShowCount;
                } else if (_firstItemIndex > _adapter.dataList.Count-1) {
                    _firstItemIndex = 0;
                    _lastItemIndex = _itemShowCount-1;
                }

                _SetupAllData(_firstItemIndex);
            }
        }

        // Passes the container's world y to the window calculation.
        if (_OnPositionChange != null) {
            _OnPositionChange(itemsContainer.transform.position.y);
        }
    }

    /// <summary>
    /// Points the item's one ScrollMenuEntry at the data index; a reused object keeps its entry.
    /// </summary>
    protected virtual void _SetupItem(GameObject go, int index) {
        // start and end mark the first and last data entries, not pool slots.
        ScrollMenuOption smo = go.GetComponent<ScrollMenuOption>();
        if (smo != null) {
            smo.start = index == 0;
            smo.end = index == _adapter.dataList.Count-1;
        }
        // The closure keeps this index but reads _adapter when tapped, so a later Refresh changes
        // which entry a tap reaches; tapAction runs before onItemTapped.
        go.GetOrAddComponent<ScrollMenuEntry>().Setup(() => {
            _adapter.dataList[index].tapAction();
            if (onItemTapped != null)
                onItemTapped(_adapter.dataList[index].data,smo);
        }, _adapter.dataList[index].data, smo);
    }

    protected virtual void _AdjustIndex() {
        // Window ends at _lastItemIndex: last 8 with 9 shown gives 0.
        _firstItemIndex = Mathf.FloorToInt(_lastItemIndex-_itemShowCount+1);
    }

    private void OnEnable() {
        // A re-enabled list keeps its adapter on destroy until the next scroll ends.
        _isIndexChanged = false;
    }

    /// <summary>
    /// Once a scroll has ended, destroying the list drops the adapter; a list disabled keeps it,
    /// to go on when enabled again.
    /// </summary>
    private void OnDestroy() {
        if (_isIndexChanged) {
            _adapter = null;
        }
    }

    private void Update() {
        // Nothing runs until Setup has given an adapter.
        if (_adapter == null) {
            return;
        }

        // The finger states are checked in order down, moving, up, and only the first that holds
        // is handled.
        if (_iScroll) {
            // Scrolling check
            if (_iScroll.fingerDown) {
                // something logic when finger down, if acceleration logic is added
                _OnFingerDown(OtherUtil.firstPosFingerOrMouse);
            } else if (_iScroll.fingerMoving) {
                // something logic when finger running
                _OnFingerMove(OtherUtil.firstPosFingerOrMouse);
            } else if (_iScroll.fingerUp) {
                // Marks that a scroll ended, which lets OnDestroy drop the adapter.
                _OnFingerUp();
                _isIndexChanged = true;
            }
        }
    }

    /// <summary>
    /// fingerPos is not read; any PageListViewCtrl on the container has its stop speed cleared.
    /// </summary>
    protected void _OnFingerDown(Vector2 fingerPos) {
        // for Interface Unity Continue tap
        var ctrl=itemsContainer.GetComponent<PageListViewCtrl>();
        if(ctrl)
            ctrl.ClearListStopSpeed();
    }

    /// <summary>
    /// Drops swipe detection once it reports it needs no more checks, so later moves skip it.
    /// </summary>
    protected void _OnFingerMove(Vector2 fingerPos) {
        // stop checking
        if (_iScroll.swipeDetection != null) {
            if (_iScroll.swipeDetection.OnFingerMove().isStillNeedChecking == false) {
                _iScroll.swipeDetection = null;
            }
        }
    }

    /// <summary>
    /// Swipe detection hears the lift once and is then dropped.
    /// </summary>
    protected void _OnFingerUp() {
        // stop checking
        if (_iScroll.swipeDetection != null) {
            _iScroll.swipeDetection.OnFingerUp();
            _iScroll.swipeDetection = null;
        }
    }

    public virtual void goTop(System.Action onComplete = null) {
        itemsContainer.iTweenStop();		// In Tween MonoBehavior, gTop need to iTweenStop first

        Hashtable hash = new Hashtable();
        // Tweens the container to the scroll area's y over 0.2 s, linearly, in world space.
        hash.Add("position", new Vector3(itemsContainer.transform.position.x,_scrollAreaRect.y));
        hash.Add("islocal", false);
        hash.Add("time", 0.2f);
        hash.Add("easetype", "linear");
        hash.Add("oncompletetarget", gameObject);
        // After the tween, the window is reset to the top and laid out.
        hash.Add("oncomplete", (System.Action<object>)((newVal) => {
            _firstItemIndex = 0;
            _lastItemIndex = _itemShowCount-1;

            _AdjustIndex();
            _SetupAllData(_firstItemIndex);

            if (onComplete != null) {
                onComplete();
            }
        }));
        iTween.MoveTo(itemsContainer, hash);
    }

    public virtual void goBot(System.Action onComplete = null) {
        itemsContainer.iTweenStop();		// In Tween MonoBehavior, gTop need to iTweenStop first

        Hashtable hash = new Hashtable();
        // Target y for the end: y 0, 20 entries, item 100, container 0 gives 1800.
        hash.Add("position", new Vector3(itemsContainer.transform.position.x,_scrollAreaRect.y+(_adapter.dataList.Count-2)*_itemHeight-_itemsContainerHeight));
        hash.Add("islocal", false);
        hash.Add("time", 0.2f);
        hash.Add("easetype", "linear");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", (System.Action<object>)((newVal) => {
            // 20 entries with 9 shown give first 11, last 19, which _AdjustIndex keeps.
            _firstItemIndex = _adapter.dataList.Count-_itemShowCount;
            _lastItemIndex = _adapter.dataList.Count-1;

            _AdjustIndex();
            _SetupAllData(_firstItemIndex);

            if (onComplete != null) {
                onComplete();
            }
        }));
        iTween.MoveTo(itemsContainer, hash);
    }

    /// <summary>
    /// Hands the container to CityMap.ForceTop; a false result leads to nothing further here.
    /// </summary>
    public void ForceTop() {
        if (CityMap.ForceTop(itemsContainer) == false) {
        }
    }

    /// <summary>
    /// What moves as the list scrolls: the rows' container.
    /// </summary>
    public Transform slug { get { return itemsContainer.transform; } }

    public void ScrollTo(ScrollMenu.ScrollPosition position) {
        goTop();
    }

    /// <summary>
    /// Brings the list back to the position it was left at.
    /// </summary>
    public void SetPositionOfStart(float position) {
        // Reinstalls the window callback, runs the position check and steps the container down
        // toward position.
        _CheckScrolling(position);
    }

}
