using UnityEngine;
using System;

/// <summary>
/// All icons are ScrollMenuOption
/// </summary>
public abstract class ScrollMenuOption : Button
{
    #region protected

    /// <summary>
    /// The panel that ForceIn and ForceOut move.
    /// </summary>
    protected ScrollMenuOptionPanel _panel;
    #endregion

    #region abstract
    /// <summary>
    /// Initialize your data, and modify gameobects and properties if needed.
    /// Init function is called before 'Show' function.
    /// </summary>
    protected abstract void _Init();
    #endregion

    #region public
    public System.Object data;
    /// <summary>
    /// Whether the row shows the first or the last data of its list; set by ListPrefab.
    /// </summary>
    public bool start;
    public bool end;
    public float startPositionX;
    public float targetPositionX;
    public GameObject myTextureGameObject;
    /// <summary>
    /// The sorting order the row's drawing starts from.
    /// </summary>
    protected int guiDepth;

    /// <summary>
    /// Initialize your data, and modify gameobects and properties if needed.
    /// Init function is called before 'Show' function.
    /// </summary>
    /// <param name="data">custom data</param>
    public void Init(System.Object data)
    {
        // data is stored before _Init so overrides can read it.
        this.data = data;
        _Init();
    }

    /// <summary>
    /// Event of clicked, other scroll douption need to override.
    /// </summary>
    public virtual void Clicked()
    {
    }

    /// <summary>
    /// Force scroll option to disapper from the screen.
    /// </summary>
    public void ForceOut()
    {
        // Turns off the panel's iTween before snapping it, so the tween does not move it back.
        // Throws if the panel has no iTween.
        _panel.GetComponent<iTween>().enabled = false;
        _panel.transform.localPosition = new Vector3(startPositionX, _panel.transform.localPosition.y, _panel.transform.localPosition.z);
    }

    /// <summary>
    /// Force scroll option to appear on the screen.
    /// </summary>
    public void ForceIn()
    {
        _panel.GetComponent<iTween>().enabled = false;
        _panel.transform.localPosition = new Vector3(targetPositionX, _panel.transform.localPosition.y, _panel.transform.localPosition.z);
    }

    public System.Object getData()
    {
        return data;
    }

    /// <summary>
    /// Shows the menu's data; a tap on the row calls the menu with it.
    /// </summary>
    public void setMenuOption(ScrollMenu.ScrollMenu menu)
    {
        Init(menu.data);
        onClick = button => menu.onTapped(data, this);
    }

    /// <summary>
    /// A row shows no selection of its own.
    /// </summary>
    public void Select(bool selected)
    {
    }

    Action _setupAction;
    public void SetupAction(Action action)
    {
        _setupAction = action;
    }

    public void RunSetup()
    {
        // One-shot: the action is cleared after it runs. Unlike GridOption, there is no Setup
        // step.
        if(_setupAction != null)
        {
            _setupAction();
            _setupAction = null;
        }
    }
    #endregion
}
