/*
 * Bridges the game's external store interface to Google Play billing. Store item ids are mapped to
 * Play product ids for inventory queries and purchases, then mapped back when results arrive. Each
 * completed purchase is checked by posting its data and signature to a receipt server. Only a
 * matching reply grants and broadcasts the item, and every product except double coins is consumed
 * so it can be bought again. Failures show an alert and broadcast a payment-fail message, and
 * handlers on the plugin's static events are detached on scene change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using IoC;


public class GoogleInAppPurchaseAndroid : IInitialize, IExternalStorePurchase
{
	private const string VERIFY_RECEIPT_URL = "https://receipts.example/validateReceipt/android/googleplay/validateReceipt/";
	private const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	private const string DOUBLE_COINS 		= "com.tikimonkeys.doublecoins";
	private const string PILE_OF_RUBIES 	= "com.tikimonkeys.pileofrubies";
	private const string CROWN_OF_RUBIES 	= "com.tikimonkeys.crownofrubies";
	private const string BAG_OF_RUBIES 		= "com.tikimonkeys.bagofrubies";
	private const string PURSE_OF_RUBIES 	= "com.tikimonkeys.purseofrubies";
	private const string CART_OF_RUBIES 	= "com.tikimonkeys.cartofrubies";
	private const string VAULT_OF_RUBIES 	= "com.tikimonkeys.vaultofrubies";
	private const string BAG_OF_COINS 		= "com.tikimonkeys.bagofcoins";
	private const string CHALICE_OF_COINS 	= "com.tikimonkeys.chaliceofcoins";
	private const string CHEST_OF_COINS 	= "com.tikimonkeys.chestofcoins";

	private static Dictionary<string, int> oz;
	
	[Inject]
	public IShowAlert alert { private get; set; }

	/// <summary>
	/// Static, so the loaded flag survives across instances and scenes once an inventory query has
	/// succeeded.
	/// </summary>
	private static bool _productListLoaded = false;

	public bool productListLoaded 
	{ 
		get
		{
			return _productListLoaded;
		}
		
		set
		{
			_productListLoaded = value;
		}
	}

	public void OnInject()
	{
		GoogleIAB.init(KEY);

		GoogleIABManager.queryInventorySucceededEvent += InventoryRecieved;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += PurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailed;

		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	public void RequestProductData(string[] productIdentifiers)
	{
		// The output keeps the input order. An id that is not an ExternalStoreItemID name makes
		// Enum.Parse throw before the query is sent.
		string[] googlePlayProductIdentifiers = new string[productIdentifiers.Length];

		for (int i = 0; i < productIdentifiers.Length; i++)
		{
			string productIdentifier = productIdentifiers[i];
			string googlePlayProductIdentifier = ConvertExternalStoreItemIDToGoolePlayProductId(productIdentifier);
			googlePlayProductIdentifiers[i] = googlePlayProductIdentifier;
		}
	
		GoogleIAB.queryInventory(googlePlayProductIdentifiers);

	}

	void InventoryRecieved(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		productListLoaded = true;

		var externalStoreItemList = new List<ExternalStoreItem>();

		// Each SKU becomes an ExternalStoreItem with its id mapped back; an unknown Play id maps
		// to an empty string.
		foreach (GoogleSkuInfo obj in skus)
		{
			ExternalStoreItem newItem = new ExternalStoreItem();
			newItem.productIdentifier = ConvertGoolePlayProductIdToExternalStoreItemID(obj.productId);
			newItem.formattedPrice = obj.price;
			newItem.description = obj.description;
			newItem.title = obj.title;
			
			externalStoreItemList.Add(newItem);

			Debug.Log(obj.ToString() + "\n");
		}

		Messenger.Broadcast<List<ExternalStoreItem>>("EXTERNAL_SET_STORE_ITEMS", externalStoreItemList);
		
		// Owned double coins is restored silently with no server check. Any other owned item goes
		// through verification again, which consumes it on success.
		foreach (GooglePurchase purchase in purchases)
		{
			if(purchase.productId == DOUBLE_COINS)
			{
				string externalStoreItemID = ConvertGoolePlayProductIdToExternalStoreItemID(purchase.productId);
				Messenger.Broadcast<string>("SILENT_RESTORE", externalStoreItemID);
			}
			else
			{
				PurchaseCompleteAwaitingVerification(purchase.originalJson, purchase.signature);
			}

		}
	}
	
	public void PurchaseProduct(string externalStoreItemID)
	{
		string googlePlayProductIdentifier = ConvertExternalStoreItemIDToGoolePlayProductId(externalStoreItemID);
		GoogleIAB.purchaseProduct(googlePlayProductIdentifier);
	}

	private void PurchaseCompleteAwaitingVerification(string purchaseData, string signature)
	{
		string verifyPurchaseTitle = Localization.instance.Get("verifyPurchaseTitle");
		string verifyPurchaseBody = Localization.instance.Get("verifyPurchaseBody");
		// The progress dialog stays up until PurchaseComplete or PurchaseFailed hides it.
		EtceteraAndroid.showProgressDialog(verifyPurchaseTitle, verifyPurchaseBody);

		WWWForm form = new WWWForm();
		form.AddField("responseData", purchaseData);
		form.AddField("signature", signature);
		// The address is resolved through ServerAddress.Receipts from the base URL, and the wait
		// runs on the shared coroutine runner because this plain class cannot start coroutines
		// itself.
		WWW confirmReceipt = new WWW(Backend.Shared.Network.ServerAddress.Receipts(VERIFY_RECEIPT_URL), form);
		Coroutiner.StartCoroutine(WaitForRequest(confirmReceipt, purchaseData, signature));
	}

	private IEnumerator WaitForRequest(WWW www, string purchaseData, string signature)
	{
		// wait for finish
		yield return www;
		
		// check for errors
		if( www.error == null)
		{
			string result = www.text;
			char[] delimiterChar = {';'};
			// The reply is split into fields on ';'. For signature "abc", a reply "abc;1" passes,
			// while "abc;0", "xyz;1" or just "abc" fail.
			string[] results = result.Split(delimiterChar);
			
			if (results.Length > 1 && results[0] == signature && results[1] == "1")
			{
				// The granted product id is read from the signed purchase JSON, not from the
				// server reply.
				JsonObject json = (JsonObject)Json.decode(purchaseData);
				
				var productId = json["productId"];
				PurchaseComplete(productId.ToString());
			}
			else
			{
				PurchaseFailed(String.Empty);
			}
		}
		else
		{
			// A transport error also counts as a failed purchase, reported with an empty error.
			PurchaseFailed(String.Empty);
		}
	}

	private void PurchaseComplete(string productIdentifier)
	{
		// Double coins is not consumed, so it stays owned and appears in later inventory queries,
		// where InventoryRecieved restores it silently.
		if(productIdentifier != DOUBLE_COINS)
		{
			GoogleIAB.consumeProduct(productIdentifier);
		}

		string externalStoreItemID = ConvertGoolePlayProductIdToExternalStoreItemID(productIdentifier);
		Messenger.Broadcast<string>("EXTERNAL_ITEM_PURCHASED", externalStoreItemID);
		EtceteraAndroid.hideProgressDialog();
	}
	
	private void PurchaseFailed(string error)
	{
		// Reached both from the plugin's failure event and from failed verification above.
		alert.FailPurchase();
		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		EtceteraAndroid.hideProgressDialog();
	}

	public void Restore()
	{
	}

	private void CleanListeners()
	{
		// Must match the subscriptions in OnInject one for one; otherwise the next scene's
		// OnInject adds a second copy and each event fires twice.
		GoogleIABManager.queryInventorySucceededEvent -= InventoryRecieved;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= PurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailed;
	}

	private string ConvertGoolePlayProductIdToExternalStoreItemID(string productId)
	{
		// Maps a Play product id to a store item name; any unlisted id returns an empty string.
		switch(productId)
		{
			case(DOUBLE_COINS):
				return ExternalStoreItemID.DoubleCoins.ToString();
			case(PILE_OF_RUBIES):
				return ExternalStoreItemID.PileOfRubies.ToString();
			case(CROWN_OF_RUBIES):
				return ExternalStoreItemID.CrownOfRubies.ToString();
			case(BAG_OF_RUBIES):
				return ExternalStoreItemID.BagOfRubies.ToString();
			case(PURSE_OF_RUBIES):
				return ExternalStoreItemID.PurseOfRubies.ToString();
			case(CART_OF_RUBIES):
				return ExternalStoreItemID.CartOfRubies.ToString();
			case(VAULT_OF_RUBIES):
				return ExternalStoreItemID.VaultOfRubies.ToString();
			case(BAG_OF_COINS):
				return ExternalStoreItemID.BagOfCoins.ToString();
			case(CHALICE_OF_COINS):
				return ExternalStoreItemID.ChaliceOfCoins.ToString();
			case(CHEST_OF_COINS):
				return ExternalStoreItemID.ChestOfCoins.ToString();

			default:
				return String.Empty;
		}
	}

	private string ConvertExternalStoreItemIDToGoolePlayProductId(string externalStoreItemID)
	{
		// The parse ignores case, so "doublecoins" also maps. An unknown name throws
		// ArgumentException rather than reaching the default case.
		ExternalStoreItemID enumItem = (ExternalStoreItemID)Enum.Parse(typeof(ExternalStoreItemID), externalStoreItemID, true);

		switch(enumItem)
		{
			case(ExternalStoreItemID.DoubleCoins):
				return DOUBLE_COINS;
			case(ExternalStoreItemID.PileOfRubies):
				return PILE_OF_RUBIES;
			case(ExternalStoreItemID.CrownOfRubies):
				return CROWN_OF_RUBIES;
			case(ExternalStoreItemID.BagOfRubies):
				return BAG_OF_RUBIES;
			case(ExternalStoreItemID.PurseOfRubies):
				return PURSE_OF_RUBIES;
			case(ExternalStoreItemID.CartOfRubies):
				return CART_OF_RUBIES;
			case(ExternalStoreItemID.VaultOfRubies):
				return VAULT_OF_RUBIES;
			case(ExternalStoreItemID.BagOfCoins):
				return BAG_OF_COINS;
			case(ExternalStoreItemID.ChaliceOfCoins):
				return CHALICE_OF_COINS;
			case(ExternalStoreItemID.ChestOfCoins):
				return CHEST_OF_COINS;
			default:
				return String.Empty;
		}
	}

}
