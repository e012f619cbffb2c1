// Stand-in for the Soomla store and the billing service behind it, which can't be had here. It
// answers as a buyer who does not pay: a purchase is cancelled unless a test's own call sets Paid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store {
	/// <summary>
	/// The real Soomla IStoreAssets also asks for a version, currencies, currency packs and
	/// categories; this stub asks only for goods.
	/// </summary>
	public interface IStoreAssets {
		VirtualGood[] GetGoods ();
	}

	public class VirtualItem {
		public string ID;
		public string Name;
	}
	public class VirtualCurrency : VirtualItem { }
	public class PurchasableVirtualItem : VirtualItem { }
	public class VirtualGood : PurchasableVirtualItem { }
	public class EquippableVG : VirtualGood { }
	public class UpgradeVG : VirtualGood { }
	public class LifetimeVG : VirtualGood {
		public LifetimeVG (string name, string itemId) {
			Name = name;
			ID = itemId;
		}
	}
	public class MarketItem {
		public string ProductId;
	}

	public static class StoreEvents {
		public static Action OnBillingSupported, OnBillingNotSupported, OnSoomlaStoreInitialized;
		public static Action OnMarketItemsRefreshStarted, OnRestoreTransactionsStarted;
		public static Action<string> OnMarketItemsRefreshFailed;
		public static Action<List<MarketItem>> OnMarketItemsRefreshFinished;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted, OnMarketPurchaseCancelled, OnMarketRefund;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<EquippableVG> OnGoodEquipped, OnGoodUnEquipped;
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action<int> OnUnexpectedStoreError;
	}

	public static class SoomlaStore {
		internal static VirtualGood[] goods;

		public static void Initialize (IStoreAssets storeAssets) {
			goods = storeAssets.GetGoods ();
			new GameObject ("SoomlaStore").AddComponent<Answer> ();
		}
		// The service answers on a later frame, after the caller has subscribed.
		class Answer : MonoBehaviour {
			void Start () {
				StoreEvents.OnBillingSupported?.Invoke ();
				StoreEvents.OnSoomlaStoreInitialized?.Invoke ();
				Destroy (gameObject);
			}
		}
	}

	public static class StoreInventory {
		// Unpaid by default; only a test's own call sets it.
		public static bool Paid;

		/// <summary>
		/// No balance is kept here, so a lifetime good already bought can be bought again, while
		/// real Soomla refuses a lifetime good whose balance is above zero.
		/// </summary>
		public static void BuyItem (string itemId) {
			VirtualGood item = SoomlaStore.goods.First (g => g.ID == itemId);
			StoreEvents.OnItemPurchaseStarted?.Invoke (item);
			if (!Paid) {
				StoreEvents.OnMarketPurchaseCancelled?.Invoke (item);
				return;
			}
			string orderId = Guid.NewGuid ().ToString ();
			string token = Guid.NewGuid ().ToString ();
			Dictionary<string, string> extra = new Dictionary<string, string> {
				{ "originalJson", "{\"productId\":\"" + itemId + "\",\"orderId\":\"" + orderId + "\",\"purchaseToken\":\"" + token + "\"}" },
				{ "signature", "" },
				{ "orderId", orderId },
				{ "token", token }
			};
			StoreEvents.OnMarketPurchase?.Invoke (item, "", extra);
			StoreEvents.OnItemPurchased?.Invoke (item, "");
		}
	}
}
