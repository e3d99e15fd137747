using UnityEngine;

/// <summary>
/// Base for list screens; it hides the list on entry.
/// </summary>
public abstract class ListView : View {
    protected ListPrefab listPrefab;

    private int _lastTopTime = 0;

    public override void WillEnter() {
        if (_lastTopTime != 0)
            UnityUtil.AssertDisplayGood(_lastTopTime, GameTimer.currentTime, "ListView WillEnter");
        listPrefab.gameObject.SetActive(false);
    }

    public abstract void OnItemTapped(object data, ScrollMenuOption listOption) ;
}
