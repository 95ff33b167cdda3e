// Stand-in for the Amazon In-App Purchasing plugin (AmazonIAP, AmazonIAPManager): purchases answer unpaid unless a test
// sets payForTests; an item data request answers with the skus asked for and makes up nothing else.
using System;
using System.Collections.Generic;

public class AmazonItem
{
	public string sku;
	public string price;
	public string description;
	public string title;
}

public class AmazonReceipt
{
	public string sku;
	public string token;
}

public static class AmazonIAPManager
{
	public static event Action<List<string>, List<AmazonItem>> itemDataRequestFinishedEvent;
	public static event Action itemDataRequestFailedEvent;
	public static event Action<AmazonReceipt> purchaseSuccessfulEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<string> onGetUserIdResponseEvent;
	public static event Action<List<string>, List<AmazonReceipt>> purchaseUpdatesRequestSuccessfulEvent;
	public static event Action purchaseUpdatesRequestFailedEvent;

	internal static void RaiseItemData(List<string> unavailableSkus, List<AmazonItem> availableItems)
	{
		if (itemDataRequestFinishedEvent != null) itemDataRequestFinishedEvent(unavailableSkus, availableItems);
	}

	internal static void RaisePurchaseSuccessful(AmazonReceipt receipt)
	{
		if (purchaseSuccessfulEvent != null) purchaseSuccessfulEvent(receipt);
	}

	internal static void RaisePurchaseFailed(string reason)
	{
		if (purchaseFailedEvent != null) purchaseFailedEvent(reason);
	}

	internal static void RaiseUserId(string userId)
	{
		if (onGetUserIdResponseEvent != null) onGetUserIdResponseEvent(userId);
	}
}

public static class AmazonIAP
{
	// Set by a test to have the next purchases paid; off, every purchase fails.
	public static bool payForTests;
	public static string userId = "stand-in-user";

	public static void initiateItemDataRequest(string[] skus)
	{
		var items = new List<AmazonItem>();
		foreach (string sku in skus)
		{
			items.Add(new AmazonItem { sku = sku });
		}
		AmazonIAPManager.RaiseItemData(new List<string>(), items);
	}

	public static void initiateGetUserIdRequest()
	{
		AmazonIAPManager.RaiseUserId(userId);
	}

	public static void initiatePurchaseRequest(string sku)
	{
		if (!payForTests)
		{
			AmazonIAPManager.RaisePurchaseFailed("NOT_PAID");
			return;
		}
		AmazonIAPManager.RaisePurchaseSuccessful(new AmazonReceipt { sku = sku, token = "token-" + sku });
	}
}
