using UnityEngine;
using System;
using System.Collections.Generic;

using TOS;

public class Payment {
#region Product
	public static void Pay(PurchaseOption option, System.Action onSuccess, System.Action onBack) {
	}
	
	/// <summary>
	/// Opens the store's view once its products are known. A purchase there adds its diamonds and
	/// runs onSuccess; a failed one says so; either, or leaving the view, runs onBack.
	/// </summary>
	public static void Pay(ViewIndex viewIndex, System.Action onSuccess, System.Action onBack) {
		GetProductList(delegate {
			TencentManager.TC_ResetIAPEvent();
			TencentManager.TC_PurchaseSuccessEvent += purchase => _PurcahseComplete(purchase.amount, onSuccess);
			TencentManager.TC_PurchaseFailEvent += respondCode => _PurchaseFail(onBack, respondCode);
			ViewController.SwitchView(viewIndex);
			ViewController.Instance.nextView.onSwitchingView = onBack;
		}, onBack);
	}
	
	private static void _PurcahseComplete(int diamondCount, System.Action onSuccess){
		
		GameDynamicData.data.battle.diamonds = GameDynamicData.data.battle.diamonds + diamondCount;
		
		if(onSuccess != null)
			onSuccess();
	}
	
	private static void _PurchaseFail(System.Action onFail, int respondCode){
		
		// For Debugging mode, 403 Will skip
		if(respondCode == 403){
			return;
		}
		
		DialogBuilder dialogBuilder = new DialogBuilder();
		
		dialogBuilder.Message = P31.Localize.instance["SHOP_PURCHASE_FAIL"];
		
		dialogBuilder.AddButton("Cancel", delegate{
			DialogBuilder.Hide();
		});
		
		dialogBuilder.Show();
		
		if(onFail != null)
			onFail();
	}
	
	private static void _GetProductListFail(System.Action onFail){
		
		DialogBuilder dialogBuilder = new DialogBuilder();
		
		dialogBuilder.Message = P31.Localize.instance["SHOP_PURCHASE_FAIL"];
		
		dialogBuilder.AddButton("Cancel", delegate{
			DialogBuilder.Hide();
		});
		
		dialogBuilder.Show();
		
		if(onFail != null)
			onFail();
	}
	
	private static void _PaymentNotAvailable(System.Action onFail){
		
		DialogBuilder dialogBuilder = new DialogBuilder();
		
		dialogBuilder.Message = P31.Localize.instance["SHOP_PURCHASE_DISABLE"];
		
		dialogBuilder.AddButton("Cancel", delegate{
			DialogBuilder.Hide();
		});
		
		dialogBuilder.Show();
		
		if(onFail != null)
			onFail();
	}
	
	private static void GetProductList(System.Action onSuccess, System.Action onFail){
		
		System.Action originalOnFail = onFail;
		onFail = delegate{
			_GetProductListFail(originalOnFail);
		};
		
		#if UNITY_IPHONE && !UNITY_EDITOR
		if (StoreKitWrapper.isPaymentAvailable())
		{
			#region Product List
			//Add a product identifier
			StoreKitWrapper._AddProductId("com.beldavo.p31.anglehunter.diamond.198", 198);
			StoreKitWrapper._AddProductId("com.beldavo.p31.anglehunter.diamond.500", 500);
			StoreKitWrapper._AddProductId("com.beldavo.p31.anglehunter.diamond.50", 50);
			
			StoreKitWrapper._AddProductId("com.velnomex.mh.gem50off20", 380);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gem1500", 1500);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gem2300", 2300);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gem3500", 3500);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gem800", 800);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gem99", 99);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.gift01", 1);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.addfriend", 501);
			StoreKitWrapper._AddProductId("com.velnomex.mh.mangahero.fullenergy", 502);

			#endregion
		}

		//Request the products from the App Store
        if (StoreKitWrapper.canMakePayments())
        {
            if (StoreKitWrapper.productId.Length == 0)
            {
				StoreKitWrapper.requestProductData(onSuccess, onFail);
            }
            else
        	{
				onSuccess();
			}
        }
        else
        {
			_PaymentNotAvailable(onFail);
        }
		#elif UNITY_ANDROID && !UNITY_EDITOR



        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.CallStatic("requestProductData");
            }
        }
		onSuccess();
        #elif UNITY_EDITOR || (UNITY_WEBPLAYER && UNITY_SECURITY_SANDBOX)
		if(onSuccess != null)
			onSuccess();
		#else
		// Here the products are the game server's, listed by the store's view itself.
		if(onSuccess != null)
			onSuccess();
		#endif
	}
	
#endregion
}
