/*
 * Sets up in-app purchasing through the Soomla store when the scene starts: the store is
 * initialized with a PurchaseManager, then a handler is attached to each StoreEvents event. Only a
 * purchase of the item with ID "remove_ads" changes game state, by calling
 * GameManager.Instance.RemoveAds; every other handler only writes to the Unity log.
 */
using UnityEngine;
using Soomla.Store;

public class TestPurchase : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SoomlaStore.Initialize(new PurchaseManager ());
		// The ID match is an exact, case-sensitive string comparison and the payload is not read,
		// so any other purchased item has no effect here.
		StoreEvents.OnItemPurchased += (PurchasableVirtualItem item, string payload) => {
			if (item.ID == "remove_ads") {
				GameManager.Instance.RemoveAds();
			}
		};

		StoreEvents.OnBillingNotSupported += () => 
		{
			Debug.Log ("Billing not supported");
		};

		StoreEvents.OnBillingSupported += () => {
			Debug.Log ("Billing Supported");
		};
			
		// The two integer arguments are passed in but not used in the message.
		StoreEvents.OnCurrencyBalanceChanged += (VirtualCurrency VC, int a, int b) => 
		{
			Debug.Log("Currency " + VC.Name + " balance changed");
		};

		StoreEvents.OnGoodBalanceChanged += (VirtualGood vg, int a, int b) => {
			Debug.Log("Good " + vg.Name + " balance charged");
		};

		StoreEvents.OnGoodEquipped += (EquippableVG vg) => {
			Debug.Log("Good " + vg.Name + " equipped");
		};

		StoreEvents.OnGoodUnEquipped += (EquippableVG vg) => {
			Debug.Log("Good " + vg.Name + " unequipped");
		};

		StoreEvents.OnGoodUpgrade += (VirtualGood vg, UpgradeVG vgr) => {
			Debug.Log("Good " + vg.Name + " upgraded");
		};

		StoreEvents.OnItemPurchaseStarted += (PurchasableVirtualItem item) => {
			Debug.Log("Item " + item.Name + " purchase started");
		};

		StoreEvents.OnMarketItemsRefreshFailed += (string obj) => {
			Debug.Log("Market Item Refresh Failed\n" + obj);
		};

		StoreEvents.OnMarketItemsRefreshFinished += (System.Collections.Generic.List<MarketItem> items) => 
		{
			foreach (MarketItem item in items) {
				Debug.Log("Market Item " + item.ProductId + " refreshed");
			}
		};

		StoreEvents.OnMarketItemsRefreshStarted += () => {
			Debug.Log("Market Items Start Refresh");
		};

		// Each of the keys originalJson, signature, orderId and token must be present in extra,
		// because the Dictionary indexer throws KeyNotFoundException for a missing key and the
		// remaining log lines would not run.
		StoreEvents.OnMarketPurchase += (PurchasableVirtualItem pvi, string payload, System.Collections.Generic.Dictionary<string, string> extra) => 
		{
			Debug.Log("Item " + pvi.Name + " purchased");
			Debug.Log("Payload: " + payload);
			Debug.Log("originalJson: " + extra["originalJson"]);
			Debug.Log("signature: " + extra["signature"]);
			Debug.Log("orderId: " + extra["orderId"]);
			Debug.Log("token: " + extra["token"]);
		};

		StoreEvents.OnMarketPurchaseCancelled += (PurchasableVirtualItem pvi) => {
			Debug.Log("Item " + pvi.Name + " purchase Cancelled");
		};

		StoreEvents.OnMarketRefund += (PurchasableVirtualItem pvi) => {
			Debug.Log("Item " + pvi.Name + " refund");
		};

		// The log reads "Transaction success" or "Transaction not success".
		StoreEvents.OnRestoreTransactionsFinished += (success) => {
			Debug.Log("Transaction " + (success ? string.Empty : "not ") + "success");
		};

		StoreEvents.OnRestoreTransactionsStarted += () => {
			Debug.Log("Restore Transaction Started");
		};

		StoreEvents.OnSoomlaStoreInitialized += () => {
			Debug.Log("soomla store initialized");
		};

		// The error code is received but not included in the log.
		StoreEvents.OnUnexpectedStoreError += (errorCode) => {
			Debug.Log("h");
		};
	}
}
