using UnityEngine;

/// <summary>
/// The main city, the first menu after the landing: the world map under the signed-in player's
/// name, level and stamina.
/// </summary>
public partial class WorldMap_WorldMap_View : View
{
	public TextContent userInfo_TC;

	public override void Setup(View.ViewData data = null)
	{
		base.Setup(data);
		User user = ServerCom.user;
		userInfo_TC.text = user.name + "  Lv." + user.level + "  " + user.currentStamina + "/" + user.maxStamina;
	}
}
