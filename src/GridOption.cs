using System;
using UnityEngine;

/// <summary>
/// Base for cells in a grid view. Setup is separate from Init so a cell can be refreshed with its
/// current data.
/// </summary>
public abstract class GridOption : Button
{
    /// <summary>
    /// Initialize your data, and modify gameobects and properties if needed.
    /// gets called when starts
    /// </summary>
    public abstract void Setup();

    /// <summary>
    /// Initialize your data, and modify gameobects and properties if needed.
    /// Init function is called before 'Show' function.
    /// Note that the data types must be identical with the types at 'Add' function due to performance issues. 
    /// </summary>
    /// <param name="data">custom data</param>
    public abstract void Init(System.Object data);

    public abstract void Show();
    public abstract void Hide();

    #region public
    public object data;
    public bool isSetup;

    /// <summary>
    /// The cell, as the prefab the grid made it from.
    /// </summary>
    public GridOption itemPrefab { get { return this; } }
    /// <summary>
    /// Where the cell stands in the grid, and the grid area it covers; set by GridPrefab.
    /// </summary>
    public bool isFirstRow;
    public bool isLastRow;
    public bool isFirstColumn;
    public bool isLastColumn;
    public Bounds bounds;
    /// <summary>
    /// Local x saved by StorePosition so the cell can later be put back where it was.
    /// </summary>
    public float targetPositionX;

    /// <summary>
    /// Store current position for restoring purposes.
    /// </summary>
    public void StorePosition()
    {
        targetPositionX = transform.localPosition.x;
    }

    public void SetupAction(Action action)
    {
        _setupAction = action;
    }

    /// <summary>
    /// Runs the setup.
    /// </summary>
    public void RunSetup()
    {
        // Setup runs before the one-shot action, so the action sees a cell that is already set up.
        Setup();

        if (_setupAction != null)
        {
            _setupAction();
            // Cleared after use so the action runs once only; a later RunSetup runs just Setup.
            _setupAction = null;
        }

        // Set even when no action was pending.
        isSetup = true;
    }
    #endregion

    #region private

    Action _setupAction;
    #endregion
}
