/// <summary>
/// Which window has the touches: the world, or a dialog box.
/// </summary>
public enum WindowIs {
    world,
    dbbProduct
}
