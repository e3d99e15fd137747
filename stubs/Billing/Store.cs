// Stand-in for the store and its billing: the maker's store gateway (TOSGateway) and in-app
// purchase managers (SYLALIAInAppPurchase.TransactionManager, AndroidIAPManager) that the diamond
// menu buys through. It takes no payment: a purchase answers unpaid, through the platform's
// purchase-failed callback, unless a test has called Store.PayNextPurchase() itself; then the game
// server credits the pack and the platform reports it paid. No setting or data makes it pay.
using System;
using System.Collections.Generic;
using LitJson;

public static class Store {
	static bool _payNext;

	/// For a test's own call only: the next purchase is paid.
	public static void PayNextPurchase() {
		_payNext = true;
	}

	/// Buys the product: unpaid, the platform reports the pay step failed (10003) and onFail runs;
	/// paid, the game server credits the pack, the platform reports the purchase of its diamonds and
	/// onSuccess has the receipt (the product id).
	public static void Buy(string productId, Action<string> onSuccess, Action onFail) {
		bool paid = _payNext;
		_payNext = false;
		if (!paid) {
			TencentWrapper.Instance.Unity_PurchaseFailWithError("10003");
			if (onFail != null)
				onFail();
			return;
		}
		GameServer.Request("/purchase", new Dictionary<string, string> { { "productId", productId } }, answer => {
			TencentPurchase purchase = new TencentPurchase();
			purchase.productId = productId;
			purchase.amount = (int)JsonMapper.ToObject(answer)["diamonds"];
			TencentManager.InvokePurchaseSuccessEvent(purchase);
			onSuccess(productId);
		});
	}
}

public static class TOSGateway {
	public static void BuyItem(string serverId, int serverType, Action<string> onSuccess, Action onFail) {
		Store.Buy(serverId, onSuccess, onFail);
	}
}

public static class SYLALIAInAppPurchase {
	public static class TransactionManager {
		public static void BuyItem(string serverId, int serverType, Action<string> onSuccess, Action onFail) {
			Store.Buy(serverId, onSuccess, onFail);
		}
	}
}

public static class AndroidIAPManager {
	public static void BuyItem(string serverId, int serverType, Action<string> onSuccess, Action onFail) {
		Store.Buy(serverId, onSuccess, onFail);
	}
}
