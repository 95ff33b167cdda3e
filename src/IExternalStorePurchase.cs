/// <summary>
/// Store purchases: loads product data by identifiers, buys one item, restores earlier purchases.
/// </summary>
public interface IExternalStorePurchase
{
	bool productListLoaded { get; }

	void RequestProductData(string[] productIdentifiers);

	void PurchaseProduct(string externalStoreItemID);

	void Restore();
}
