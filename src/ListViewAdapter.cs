using System.Collections.Generic;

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
    /// The view a tap on the data opens, when the adapter names one.
    /// </summary>
    public System.Type viewType;

    public ListViewAdapter() {
    }

    public ListViewAdapter(List<object> data, System.Type viewType) {
        foreach (object item in data)
            Add(item);
        this.viewType = viewType;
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
    /// The items' layout: their margin, and the step from one row to the next.
    /// </summary>
    public MarginPosition margin;
    public UnityEngine.Vector3 step;

    /// <summary>
    /// Sets the layout of the items of the prefab kind; the lists here have one kind.
    /// </summary>
    public void AddSettingsForPrefab(MarginPosition margin, int prefabKind, UnityEngine.Vector3 step) {
        this.margin = margin;
        this.step = step;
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
