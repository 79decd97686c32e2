/*
 * Sells three coin packs through OpenIAB on the Google store and credits coins for them. One
 * instance survives scene loads, maps the three SKUs, subscribes to OpenIAB events while enabled
 * and starts billing setup when a network is reachable. A billing-supported event triggers an
 * inventory query, and a successful query marks the store ready and consumes any owned packs.
 * purchaseProduct buys only once both flags are set, and otherwise queries inventory first. A
 * successful purchase credits coins through ProcessPurchase and is then consumed so the pack can
 * be bought again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using OnePF;

public class GoogleIABPurchase : MonoBehaviour
{
	string _label = string.Empty;
		public const string ID_100Coins = "inventory.mf.offer.1";
		public const string ID_300Coins = "inventory.mf.offer.2";
		public const string ID_600Coins = "inventory.mf.offer.3";
    private bool _isInitialized;
    private Inventory _inventory;
	/// <summary>
	/// Set in Awake by the first instance; later copies destroy themselves before reaching that
	/// assignment.
	/// </summary>
	private static GoogleIABPurchase instance=null;
	
	/// <summary>
	/// Set true only by a non-null inventory result and false by a failed query; purchaseProduct
	/// requires it.
	/// </summary>
	public static bool m_isQuerryInventarySuccedd;
	
	/// <summary>
	/// Written by the billing events and reset in Start; queryInventory and purchaseProduct do
	/// nothing while it is false.
	/// </summary>
	public static bool m_isBillingSupported;
	/// <summary>
	/// Holds a SKU requested before inventory was ready; a failed query clears it.
	/// </summary>
	private static string purchasingWhileFetching=string.Empty;
		
	private static string PURCHASEKEY="YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	
	private static Dictionary<string,int> kx;
	
	void Awake()
	{
		if (instance != null && instance != this) {
	        Destroy (this.gameObject);
	        return;
	    } 
		
		DontDestroyOnLoad (this.gameObject);			
		
		mapSkues() ;
		
		instance=this;
		
		// Timeouts are in milliseconds (20 s for inventory, 10 s for store discovery). Inventory
		// is not checked during setup, so it is fetched only by the explicit queryInventory call.
		var options = new Options()
		{
			checkInventoryTimeoutMs = 20000,
			discoveryTimeoutMs = 10000,
			checkInventory = false,
			verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING,
			storeKeys = new Dictionary<string, string>
			{
				{ OpenIAB_Android.STORE_GOOGLE, PURCHASEKEY }
			},
			storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT
		};
		
		// Offline, init is skipped and no billing events arrive, so both flags stay false and
		// purchases do nothing.
		if(Application.internetReachability != NetworkReachability.NotReachable)
		OpenIAB.init(options);
	}

	void Start()
	{
		// Start runs after Awake's init call; only billingSupportedEvent sets this back to true.
		m_isBillingSupported=false; 
	}

    void Update()
    {
    }
	

    /// <summary>
    /// Starts the same OpenIAB setup as Awake from static code without mapping SKUs, and does
    /// nothing when offline.
    /// </summary>
    public static void init()
    {
		if(Application.internetReachability != NetworkReachability.NotReachable)	
		{
			var options = new Options()
			{
				checkInventoryTimeoutMs = 20000,
				discoveryTimeoutMs = 10000,
				checkInventory = false,
				verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING,
				storeKeys = new Dictionary<string, string>
				{
					{ OpenIAB_Android.STORE_GOOGLE, PURCHASEKEY }
				},
				storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT
			};

 
			OpenIAB.init(options);
		}
		else
		{
			
		}
    }

   
	public static void mapSkues()
	{
			OpenIAB.mapSku(ID_100Coins,	OpenIAB_Android.STORE_GOOGLE,	ID_100Coins);
			OpenIAB.mapSku(ID_300Coins,	OpenIAB_Android.STORE_GOOGLE,	ID_300Coins);
			OpenIAB.mapSku(ID_600Coins,	OpenIAB_Android.STORE_GOOGLE,	ID_600Coins);
	}

	

    /// <summary>
    /// The result comes back through queryInventorySucceededEvent or queryInventoryFailedEvent.
    /// </summary>
    public static void queryInventory()
    {

        if (m_isBillingSupported)
        {	OpenIAB.queryInventory(new[]{ ID_100Coins,ID_300Coins,ID_600Coins});
				
        }
        else
        {
        }
            
    }

    /// <summary>
    /// A purchase starts only when the device is online, billing is supported and inventory has
    /// been fetched. If inventory is missing, the SKU is stored and a query is made instead, and no
    /// purchase is started in that call. Results arrive through purchaseSucceededEvent or
    /// purchaseFailedEvent.
    /// </summary>
    public static void purchaseProduct(string id)
	{	if(Application.internetReachability != NetworkReachability.NotReachable)
	{
		if (m_isBillingSupported) {
			if (m_isQuerryInventarySuccedd) {
	
				Debug.Log("PurchaseProduct with id" + id);            
				OpenIAB.purchaseProduct(id, "");
	
			} else {
				purchasingWhileFetching = id;
				GoogleIABPurchase.queryInventory ();
			}
		} else {
		}
	}
	else
	{
	}
		Debug.Log("PurchaseProduct");
    }
    /// <summary>
    /// A null inventory leaves the ready flag unchanged. Otherwise the inventory is cached for
    /// later consume lookups and owned packs are consumed at once.
    /// </summary>
    private void queryInventorySucceededEvent(Inventory inventory)
    {
        Debug.Log("queryInventorySucceededEvent: " + inventory);
		if(inventory != null)
		{
			m_isQuerryInventarySuccedd = true;

			_label = inventory.ToString();
			_inventory = inventory;
			consumeProduct();
		}
    }
	
	/// <summary>
	/// Each owned pack in the cached inventory is consumed separately, and the results arrive
	/// through the consume events.
	/// </summary>
	private void consumeProduct()
	{
		if(_inventory != null && _inventory.HasPurchase(ID_100Coins))
		OpenIAB.consumeProduct(_inventory.GetPurchase(ID_100Coins));
		
		
		if(_inventory != null && _inventory.HasPurchase(ID_300Coins))
		OpenIAB.consumeProduct(_inventory.GetPurchase(ID_300Coins));
		
		
		if(_inventory != null && _inventory.HasPurchase(ID_600Coins))
		OpenIAB.consumeProduct(_inventory.GetPurchase(ID_600Coins));									
		
	}

	
    /// <summary>
    /// Coins are credited by SKU before consuming. The consume looks the purchase up in the
    /// inventory cached by the last successful query.
    /// </summary>
    private void purchaseSucceededEvent(Purchase purchase)
    {

        Debug.Log("purchaseSucceededEvent: " + purchase +" Sku "+purchase.Sku);

		ProcessPurchase(purchase.Sku);
		
		OpenIAB.consumeProduct(_inventory.GetPurchase(purchase.Sku));
		
    }

    private void queryInventoryFailedEvent(string error)
    {
		
        Debug.Log("queryInventoryFailedEvent: " + error);
        purchasingWhileFetching = string.Empty;
		m_isQuerryInventarySuccedd=false;
    }

    /// <summary>
    /// Only these two messages lead to a fresh inventory query, which in turn consumes any pack
    /// already owned; other failures are only logged.
    /// </summary>
    private void purchaseFailedEvent(int errorCode, string errorMessage)
    {
        Debug.Log("purchaseFailedEvent: " + errorMessage);
		if (errorMessage.Contains("Null data in IAB result") || errorMessage.Contains("Item Already Owned")){
		
			GoogleIABPurchase.queryInventory ();
		}

    }

    /// <summary>
    /// Marks billing as usable and queries inventory straight away.
    /// </summary>
    private void billingSupportedEvent ()
    {
        Debug.Log ("billingSupportedEvent");
        m_isBillingSupported = true;
        new WaitForSeconds(2);
        queryInventory();

    }

    private void billingNotSupportedEvent(string error)
    {

        Debug.Log("billingNotSupportedEvent: " + error);
        m_isBillingSupported=false;
        new WaitForSeconds(2);
    }
    
    /// <summary>
    /// ProcessPurchase receives the purchase's string form, so it credits coins only if that string
    /// equals one of the three SKUs.
    /// </summary>
    private void consumePurchaseSucceededEvent(Purchase purchase)
    {
        Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		
		ProcessPurchase(purchase.ToString());
    }

    private void consumePurchaseFailedEvent(string error)
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }
    
    /// <summary>
    /// Each += here has a matching -= in OnDisable, so a disabled or destroyed instance stops
    /// receiving OpenIAB events.
    /// </summary>
    void OnEnable()
    {
 
        OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
    }

    void OnDisable()
    {
        OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
        OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

    void OnDestroy()
    {
		
    }

    
	
	/// <summary>
	/// For a matching SKU, passes 100, 300 or 600 to CanvasManager.SetCoins and logs an analytics
	/// event; any other string is ignored.
	/// </summary>
	private static void ProcessPurchase(string id)
	{
		Debug.Log("........."+id);
		
		switch(id)
		{
			case ID_100Coins:
			GAHelper.LogEvent("In App Purchase", "100Coins", "Purchased");
			CanvasManager.SetCoins(100);
			break;
			
			case ID_300Coins:
			GAHelper.LogEvent("In App Purchase", "300Coins", "Purchased");
			CanvasManager.SetCoins(300);
			break;
			
			case ID_600Coins:
			GAHelper.LogEvent("In App Purchase", "600Coins", "Purchased");
			CanvasManager.SetCoins(600);
			break;
		}
	}
}
