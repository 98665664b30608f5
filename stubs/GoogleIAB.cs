// A plain stand-in for the Google Play billing plug-in and the store behind it: only what the
// project calls, its events raised at once. It answers unpaid; only a test's own call sets it to pay.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase {
	public string productId { get; set; }

	/// <summary>
	/// Prints only productId, where the plug-in's purchase also lists its order, package, token and
	/// the other purchase fields.
	/// </summary>
	public override string ToString() {
		return "<GooglePurchase> productId: " + productId;
	}
}

public class GoogleSkuInfo {
	public string productId { get; set; }
	public string title { get; set; }
	public string price { get; set; }
}

public class GoogleIABManager {
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public class GoogleIAB {
	private static bool _paying;
	private static readonly HashSet<string> _owned = new HashSet<string>();

	// For tests alone: whether the store takes payment; either way nothing stays owned.
	public static void setPayingForTests(bool paying) {
		_paying = paying;
		_owned.Clear();
	}

	public static void init(string publicKey) {
		GoogleIABManager.billingSupportedEvent?.Invoke();
	}

	public static void queryInventory(string[] skus) {
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo>();
		foreach (string sku in skus) {
			if (_owned.Contains(sku)) {
				purchases.Add(new GooglePurchase { productId = sku });
			}
			// Title and price come back empty, where the real store gives each product's listed
			// title and price.
			skuInfos.Add(new GoogleSkuInfo { productId = sku, title = "", price = "" });
		}
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, skuInfos);
	}

	public static void purchaseProduct(string sku) {
		if (!_paying) {
			GoogleIABManager.purchaseFailedEvent?.Invoke("payment not made: " + sku);
		} else if (!_owned.Add(sku)) {
			GoogleIABManager.purchaseFailedEvent?.Invoke("item already owned: " + sku);
		} else {
			GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		}
	}

	public static void consumeProduct(string sku) {
		if (_owned.Remove(sku)) {
			GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		} else {
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke("item not owned: " + sku);
		}
	}
}

namespace Prime31 {
	public class Utils {
		public static void logObject(object obj) {
			Debug.Log(obj);
		}
	}
}
