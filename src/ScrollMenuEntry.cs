using System;
using UnityEngine;

/// <summary>
/// Binds a list row to its data: fills the row's option (if a list row) with the data and makes a
/// tap on the row's Button run the row's action. Set up again when the row is reused for other data.
/// </summary>
public class ScrollMenuEntry : MonoBehaviour
{
    public object data;
    public ScrollMenuOption option;
    Action _onTap;

    public void Setup(Action onTap, object data, ScrollMenuOption option)
    {
        _onTap = onTap;
        this.data = data;
        this.option = option;
        if (option != null)
            option.Init(data);
        GetComponent<Button>().onClick = button => _onTap();
    }
}
