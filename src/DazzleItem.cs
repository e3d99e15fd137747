using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The store's items: the diamond packs on sale, asked of the game's server.
/// </summary>
public static class DazzleItem
{
	/// <summary>
	/// Fills items with the packs (PurchaseOption), then runs onLoaded.
	/// </summary>
	public static void Setup(List<object> items, Action onLoaded)
	{
		ServerCom.Call("purchaseOptions", new Dictionary<string, string>(), json => {
			items.Clear();
			foreach (GameJSON.PurchaseOption option in JsonMapper.ToObject<GameJSON.PurchaseOption[]>(json["options"].ToJson()))
				items.Add(new PurchaseOption(option));
			onLoaded();
		}, null);
	}
}
