// Stand-in for Prime31's Google Play In-App Billing plugin (GoogleIAB, GoogleIABManager): billing answers unpaid unless a test sets payForTests.
// A paid product is owned until consumed, and the inventory reports what is owned.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId { get; set; }
		public string originalJson { get; set; }
		public string signature { get; set; }
	}

	public class GoogleSkuInfo
	{
		public string productId { get; set; }
		public string price { get; set; }
		public string description { get; set; }
		public string title { get; set; }
	}

	public static class GoogleIABManager
	{
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
		public static event Action<string> purchaseFailedEvent;

		internal static void RaiseInventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
			if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
		}

		internal static void RaisePurchaseAwaitingVerification(string purchaseData, string signature)
		{
			if (purchaseCompleteAwaitingVerificationEvent != null) purchaseCompleteAwaitingVerificationEvent(purchaseData, signature);
		}

		internal static void RaisePurchaseFailed(string error)
		{
			if (purchaseFailedEvent != null) purchaseFailedEvent(error);
		}
	}

	public static class GoogleIAB
	{
		// Set by a test to have the next purchases paid; off, every purchase fails.
		public static bool payForTests;
		public static readonly List<string> consumedProducts = new List<string>();
		public static readonly List<GooglePurchase> ownedPurchases = new List<GooglePurchase>();

		public static void init(string publicKey)
		{
		}

		// Answers with the ids asked for and the products owned; nothing made up: no prices or titles.
		public static void queryInventory(string[] skus)
		{
			var skuInfos = new List<GoogleSkuInfo>();
			foreach (string sku in skus)
			{
				skuInfos.Add(new GoogleSkuInfo { productId = sku });
			}
			GoogleIABManager.RaiseInventory(new List<GooglePurchase>(ownedPurchases), skuInfos);
		}

		public static void purchaseProduct(string sku)
		{
			if (!payForTests)
			{
				GoogleIABManager.RaisePurchaseFailed("Purchase not paid: " + sku);
				return;
			}
			string purchaseData = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object>
			{
				{ "productId", sku },
				{ "purchaseTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
				{ "purchaseState", 0 }
			});
			ownedPurchases.Add(new GooglePurchase { productId = sku, originalJson = purchaseData, signature = "stand-in-signature" });
			GoogleIABManager.RaisePurchaseAwaitingVerification(purchaseData, "stand-in-signature");
		}

		public static void consumeProduct(string sku)
		{
			consumedProducts.Add(sku);
			ownedPurchases.RemoveAll(p => p.productId == sku);
		}
	}
}
