/// <summary>
/// The scenes the game's screens go to, by the names they use. The menus' scenes are views of the
/// Core scene here, named as their views are (StateManager.ChangeScene with the view's data).
/// </summary>
public static class SceneName {
	public const string General_GameStart = Core.Config.SceneName.BOOTLOADER;
	public const string Shop = nameof(ViewIndex.SHOP_MENU);
	public const string Inventory_Evolve_Animation = nameof(ViewIndex.INVENTORY_EVOLVE_ANIM);
}
