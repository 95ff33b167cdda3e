// Stand-in for the Amazon In-App Purchasing plugin (AmazonIAP, AmazonIAPManager): every purchase answers unpaid; nobody
// is signed in, so the user id request answers no user; an item data request answers with the skus asked for and makes
// up nothing else.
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
	public static void initiateItemDataRequest(string[] skus)
	{
		var items = new List<AmazonItem>();
		foreach (string sku in skus)
		{
			items.Add(new AmazonItem { sku = sku });
		}
		AmazonIAPManager.RaiseItemData(new List<string>(), items);
	}

	// No user id (null), as the caller holds before any answer.
	public static void initiateGetUserIdRequest()
	{
		AmazonIAPManager.RaiseUserId(null);
	}

	public static void initiatePurchaseRequest(string sku)
	{
		AmazonIAPManager.RaisePurchaseFailed("NOT_PAID");
	}
}
