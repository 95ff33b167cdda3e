/*
 * Connects the Amazon in-app purchase plugin to the game's Messenger broadcasts. OnInject creates
 * the manager prefab once per process and subscribes handlers to its static events.
 * RequestProductData asks for item data and the user id, and the item response is broadcast as
 * ExternalStoreItem objects. A successful purchase receipt is posted with the stored user id to a
 * receipt server, and a coroutine reads the reply to broadcast success or failure. A SCENE_CHANGE
 * message runs CleanListeners to unsubscribe handlers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class AmazonInAppPurchaseAndroid : IoC.IInitialize, IExternalStorePurchase {
	private const string AMAZON_IAP_MANAGER = "Prefabs/AmazonIAPManager";
	private const string VERIFY_RECEIPT_URL = "http://receipts.example/validateReceipt/android/amazon/validateReceipt/";
	/// <summary>
	/// Static, so every instance shares the id from the latest get-user-id response; it stays null
	/// until that response arrives.
	/// </summary>
	private static string userId;
	[IoC.Inject]
	public IShowAlert alert{private get; set;}

	/// <summary>
	/// Backed by a static field, so every instance sees it turn true after the first inventory
	/// response.
	/// </summary>
	public bool productListLoaded{
		get{return _productListLoaded;}
		set{_productListLoaded = value;}
	}
	static bool _productListLoaded;

	public void OnInject(){
		// The static flag limits the prefab load to once per process, but the subscriptions below
		// run on every OnInject call.
		if(!iapManagerCreated){
			iapManagerCreated = true;
			GameObject iapManagerObject = (GameObject) Resources.Load(AMAZON_IAP_MANAGER);
			GameObject.Instantiate(iapManagerObject);
		}
		AmazonIAPManager.itemDataRequestFinishedEvent += InventoryRecieved;
		AmazonIAPManager.itemDataRequestFailedEvent += InventoryRecievedFail;
		AmazonIAPManager.purchaseSuccessfulEvent += PurchaseCompleteAwaitingVerification;
		AmazonIAPManager.purchaseFailedEvent += PurchaseFailed;
		AmazonIAPManager.purchaseUpdatesRequestFailedEvent += PurchaseUpdatesRequestFailed;
		AmazonIAPManager.onGetUserIdResponseEvent += SetUserId;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent += PurchaseUpdatesRequestSuccessful;
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	void SetUserId(string id){
		userId = id;
	}
	
	public void RequestProductData(String[] productIdentifiers){
		AmazonIAP.initiateItemDataRequest(productIdentifiers);
		AmazonIAP.initiateGetUserIdRequest();
	}
	
	/// <summary>
	/// Sets productListLoaded and broadcasts even when availableItems is empty; unavailableSkus is
	/// not used.
	/// </summary>
	void InventoryRecieved(List<string> unavailableSkus, List<AmazonItem> availableItems) {
		productListLoaded = true;
		List<ExternalStoreItem> items = new List<ExternalStoreItem>();
		foreach(AmazonItem item in availableItems){
			ExternalStoreItem esi = new ExternalStoreItem();
			esi.productIdentifier = item.sku;
			esi.formattedPrice = item.price;
			esi.description = item.description;
			esi.title = item.title;
			items.Add(esi);
		}
		Messenger.Broadcast<List<ExternalStoreItem>>("EXTERNAL_SET_STORE_ITEMS", items);
	}

	void InventoryRecievedFail() {
		Debug.Log("failed InventoryRecievedFail");
	}

	public void PurchaseProduct(String externalStoreItemID){
		AmazonIAP.initiatePurchaseRequest(externalStoreItemID);
	}
	
	/// <summary>
	/// The progress dialog shown here stays up until PurchaseComplete or PurchaseFailed hides it.
	/// </summary>
	void PurchaseCompleteAwaitingVerification(AmazonReceipt receipt){
		string title = Localization.instance.Get("verifyPurchaseTitle");
		string message = Localization.instance.Get("verifyPurchaseBody");
		EtceteraAndroid.showProgressDialog(title, message);
		WWWForm form = new WWWForm();
		form.AddField("token", receipt.token);
		form.AddField("sku", receipt.sku);
		form.AddField("userId", userId);
		WWW www = new WWW(Backend.Shared.Network.ServerAddress.Receipts(VERIFY_RECEIPT_URL), form);
		Coroutiner.StartCoroutine(WaitForRequest(www, receipt.sku));
	}
	/// <summary>
	/// Splits the reply on ';' and completes only when the first field equals the sku: reply
	/// "DoubleCoins;x" for sku DoubleCoins succeeds, while any other first field or a network error
	/// fails.
	/// </summary>
	IEnumerator WaitForRequest(WWW www, string productId){
		yield return www;
		
		if(www.error == null){
			Debug.Log("WWW result!: " + www.text);
			string result = www.text;
			char[] delimiterChar = { ';' };
			string[] results = result.Split(delimiterChar);
			if(results[0] == productId){
				PurchaseComplete(productId);
			}else{
				PurchaseFailed(string.Empty);
			}
		}else{
			PurchaseFailed(string.Empty);
		}
	}
	
	void PurchaseComplete(string productIdentifier){
		Messenger.Broadcast<String>("EXTERNAL_ITEM_PURCHASED", productIdentifier);
		EtceteraAndroid.hideProgressDialog();
	}

	/// <summary>
	/// Reached from the plugin's purchase-failed event and from the verification coroutine.
	/// </summary>
	void PurchaseFailed(string error){
		alert.FailPurchase();
		Messenger.Broadcast("PAYMENT_FAIL_EXTERNAL");
		EtceteraAndroid.hideProgressDialog();
	}

	public void Restore(){
	}

	/// <summary>
	/// Only receipts whose sku equals the DoubleCoins name trigger SILENT_RESTORE, once per
	/// matching receipt.
	/// </summary>
	void PurchaseUpdatesRequestSuccessful(List<string> revokedSkus, List<AmazonReceipt> skus) {
		foreach(AmazonReceipt receipt in skus){
			if(receipt.sku == ExternalStoreItemID.DoubleCoins.ToString()){
				Messenger.Broadcast<string>("SILENT_RESTORE", ExternalStoreItemID.DoubleCoins.ToString());
			}
		}
	}

	void PurchaseUpdatesRequestFailed() {
		Debug.Log("PurchaseUpdatesRequestFailed");
	}
	
	void CleanListeners(){
		AmazonIAPManager.itemDataRequestFinishedEvent -= InventoryRecieved;
		AmazonIAPManager.itemDataRequestFailedEvent -= InventoryRecievedFail;
		AmazonIAPManager.purchaseSuccessfulEvent -= PurchaseCompleteAwaitingVerification;
		AmazonIAPManager.onGetUserIdResponseEvent -= SetUserId;
		AmazonIAPManager.purchaseUpdatesRequestSuccessfulEvent -= PurchaseUpdatesRequestSuccessful;
	}

	static bool iapManagerCreated = false;
}
