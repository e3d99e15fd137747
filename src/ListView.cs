using UnityEngine;

/// <summary>
/// Base for list screens; on entry it hides the list and points its taps at OnItemTapped.
/// </summary>
public abstract class ListView : View {
    protected ListPrefab listPrefab;

    private int _lastTopTime = 0;

    public override void WillEnter() {
        if (_lastTopTime != 0)
            UnityUtil.AssertDisplayGood(_lastTopTime, GameTimer.currentTime, "ListView WillEnter");
        listPrefab.gameObject.SetActive(false);
        listPrefab.onItemTapped = OnItemTapped;
    }

    public abstract void OnItemTapped(object data, ScrollMenuOption listOption) ;
}
