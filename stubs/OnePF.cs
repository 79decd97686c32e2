// Stand-in for the OnePF in-app billing plugin. It always answers unpaid: a purchase fails and
// owns nothing. Every answer comes as an event on a later frame, never inside the call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }
	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public class Options
	{
		public int checkInventoryTimeoutMs, discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Purchase
	{
		public string Sku;
	}

	public class Inventory
	{
		internal readonly Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();
		public bool HasPurchase(string sku) => owned.ContainsKey(sku);
		public Purchase GetPurchase(string sku) => owned.TryGetValue(sku, out var p) ? p : null;
		public override string ToString() => "Inventory: " + owned.Count + " owned";
	}

	public static class OpenIABEventManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Inventory> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<int, string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class OpenIAB
	{
		/// <summary>Set only by the tests, so that a purchase is paid.</summary>
		internal static bool paid;

		public static void init(Options options)
		{
			Debug.Log("[Billing] init");
			Engine.NextFrame(() => OpenIABEventManager.billingSupportedEvent?.Invoke());
		}
		public static void mapSku(string sku, string storeName, string storeSku) => Debug.Log($"[Billing] map {sku}");
		public static void queryInventory(string[] skus)
		{
			Debug.Log("[Billing] query inventory");
			// The inventory is always empty and the requested skus are ignored. The plugin instead
			// reports what the store says is owned.
			Engine.NextFrame(() => OpenIABEventManager.queryInventorySucceededEvent?.Invoke(new Inventory()));
		}
		public static void purchaseProduct(string sku, string developerPayload)
		{
			Debug.Log($"[Billing] purchase {sku}: {(paid ? "paid" : "not paid")}");
			if (paid) Engine.NextFrame(() => OpenIABEventManager.purchaseSucceededEvent?.Invoke(new Purchase { Sku = sku }));
			else Engine.NextFrame(() => OpenIABEventManager.purchaseFailedEvent?.Invoke(6, "Payment not made"));
		}
		public static void consumeProduct(Purchase purchase)
		{
			Debug.Log("[Billing] consume " + purchase?.Sku);
			// Every consume fails here, even for a purchase that was just paid.
			Engine.NextFrame(() => OpenIABEventManager.consumePurchaseFailedEvent?.Invoke("Nothing to consume"));
		}
	}
}
