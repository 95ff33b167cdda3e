/*
 * Serializable record of one purchase's order, package, product, time, state and token strings.
 */
using System;

[Serializable]
public struct AmazonPurchaseData
{
	public string orderId;
	public string packageName;
	public string productId;
	public string purchaseTime;
	public string purchaseState;
	public string purchaseToken;
}
