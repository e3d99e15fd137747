/// <summary>
/// The upgrade's menu over the card's information: what feeding the picked cards costs.
/// </summary>
public class PowerUpMenu_Prefab : ContainerObject {
	public TextContent cost_TC;
}
