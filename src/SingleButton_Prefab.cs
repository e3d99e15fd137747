using System;
using UnityEngine;

/// <summary>
/// A button with one label; a tap runs onUpTap.
/// </summary>
public class SingleButton_Prefab : Button
{
    public TextContent label_TC;
    public Action onUpTap;

    void Awake()
    {
        AddCallback(() => { if (onUpTap != null) onUpTap(); });
    }

    /// <summary>Labels the button, sets its tap action, and shows and enables it as asked.</summary>
    public void SetInfo(string label, Action onUpTap, bool isShow, bool isEnable)
    {
        label_TC.text = label;
        this.onUpTap = onUpTap;
        gameObject.SetActive(isShow);
        enabled = isEnable;
    }
}
