using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Item data paired with its tap action.
/// </summary>
public class ListViewAdapter {
    public class DataWithAction {
        public object data;
        public System.Action tapAction;

        public DataWithAction(object data, System.Action tapAction) {
            this.data = data;
            this.tapAction = tapAction;
        }
    };

    public List<DataWithAction> dataList = new List<DataWithAction>();

    /// <summary>
    /// Shows a data in a row: the row that showed the one before in its place (null for none), and
    /// the row showing it now.
    /// </summary>
    public delegate GameObject UpdateViewFunction(GameObject view, object data);

    private IList _viewData;
    private UpdateViewFunction _updateView;

    /// <summary>
    /// The rows made, one a data, in the data's order.
    /// </summary>
    public List<GameObject> views = new List<GameObject>();

    public ListViewAdapter() {
    }

    /// <summary>
    /// An adapter that makes its rows itself: each data is shown by updateView.
    /// </summary>
    public ListViewAdapter(GameObject rows, IList viewData, UpdateViewFunction updateView) {
        _viewData = viewData;
        _updateView = updateView;
    }

    public void SetViewData(IList viewData) {
        _viewData = viewData;
    }

    /// <summary>
    /// The data changed: each is shown in its row again, new rows are made for new data and the
    /// rows left over are dropped.
    /// </summary>
    public void NotifyDataSetChanged() {
        for (int i = 0; i < _viewData.Count; i++) {
            GameObject view = _updateView(i < views.Count ? views[i] : null, _viewData[i]);
            if (i < views.Count)
                views[i] = view;
            else
                views.Add(view);
        }
        for (int i = views.Count - 1; i >= _viewData.Count; i--) {
            Object.Destroy(views[i]);
            views.RemoveAt(i);
        }
    }

    /// <summary>
    /// An adapter of the data; the view a tap on it would open (viewType) is not kept.
    /// </summary>
    public ListViewAdapter(List<object> data, System.Type viewType) {
        foreach (object item in data)
            Add(item);
    }

    /// <summary>
    /// Does the same as Add; headers are not treated differently.
    /// </summary>
    public void AddHeader(object data, System.Action tapAction) {
        dataList.Add(new DataWithAction(data, tapAction));
    }

    public void Add(object data, System.Action tapAction) {
        dataList.Add(new DataWithAction(data, tapAction));
    }

    /// <summary>
    /// With no action given, an empty one is used so that invoking the tap never hits null.
    /// </summary>
    public void Add(object data) {
        dataList.Add(new DataWithAction(data, () => { }));
    }

    /// <summary>
    /// The layout of the items of the prefab kind (their margin, and the step from one row to the
    /// next); the grid places its items by their own size, so none of it is kept.
    /// </summary>
    public void AddSettingsForPrefab(MarginPosition margin, int prefabKind, UnityEngine.Vector3 step) {
    }

    /// <summary>
    /// The items in place of those it had.
    /// </summary>
    public void SetData(IEnumerable<object> items) {
        dataList.Clear();
        foreach (object item in items)
            Add(item);
    }

    public int Count {
        get { return dataList.Count; }
    }

    public void Reverse()
    {
        dataList.Reverse();
    }
}
