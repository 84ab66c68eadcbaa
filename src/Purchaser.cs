/*
 * Sells coin packs and an ad-removal item through Unity Purchasing, keeping one persistent
 * instance. Awake starts initialisation, and the store answers asynchronously through
 * OnInitialized or OnInitializeFailed. Purchases, restores and OsveziCene only work after
 * OnInitialized has filled the static controller. Each BuyNonConsumable_N hands its product ID to
 * BuyProductID. The store later calls ProcessPurchase, which credits coins or sets the no_ads flag
 * in PlayerPrefs and in adsUnity.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    public static Purchaser Instance;

    /// <summary>
    /// Each internal product ID is paired with its ID in the Google Play store; art_5 is the
    /// ad-removal item.
    /// </summary>
    static string kProductIDNonConsumable_1 = "art_1";
    static string kProductNameGooglePlayNonConsumable_1 = "talking_010_id_1";
	
	static string kProductIDNonConsumable_2 = "art_2";
    static string kProductNameGooglePlayNonConsumable_2 = "talking_010_id_2";
	static string kProductIDNonConsumable_3 = "art_3";
    static string kProductNameGooglePlayNonConsumable_3 = "talking_010_id_3";
	static string kProductIDNonConsumable_4 = "art_4";
    static string kProductNameGooglePlayNonConsumable_4 = "talking_010_id_4";
	static string kProductIDNonConsumable_5 = "art_5";
    static string kProductNameGooglePlayNonConsumable_5 = "talking_010_id_noads";

	/// <summary>
	/// Localized price strings, empty until OsveziCene copies them from the store metadata.
	/// </summary>
	public static string kProductIDNonConsumable_localPrice_1 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_2 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_3 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_4 = string.Empty;
	public static string kProductIDNonConsumable_localPrice_5 = string.Empty;
	// Cached Unity Purchasing system
	private static IStoreController m_StoreController;
	/// <summary>
	/// Both cached store objects are static, so a ready store stays reachable even after a
	/// duplicate Purchaser destroys itself.
	/// </summary>
	private static IExtensionProvider m_StoreExtensionProvider;
 
	public void Awake()
	{
		// The first instance becomes Instance and survives scene loads. Later ones destroy
		// themselves and return before touching the store.
		if (Instance == null) 
		{
			Instance = this;
            DontDestroyOnLoad(this.gameObject);
		}
		else if (Instance != this)
		{	
			Destroy(this.gameObject);
			return;
		}
		if (m_StoreController == null)
		{	
			InitializePurchasing();
		}
	}
 
	public void InitializePurchasing()
	{	
		if (IsInitialized())
		{
			return;
		}
		
		// The first four products are registered as Consumable so they can be bought repeatedly,
		// and the fifth as NonConsumable. Initialize returns at once and reports back through the
		// IStoreListener callbacks.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(kProductIDNonConsumable_1, ProductType.Consumable, new IDs { { kProductNameGooglePlayNonConsumable_1, GooglePlay.Name }});
		builder.AddProduct(kProductIDNonConsumable_2, ProductType.Consumable, new IDs { { kProductNameGooglePlayNonConsumable_2, GooglePlay.Name }});
		builder.AddProduct(kProductIDNonConsumable_3, ProductType.Consumable, new IDs { { kProductNameGooglePlayNonConsumable_3, GooglePlay.Name }});
		builder.AddProduct(kProductIDNonConsumable_4, ProductType.Consumable, new IDs { { kProductNameGooglePlayNonConsumable_4, GooglePlay.Name }});
		builder.AddProduct(kProductIDNonConsumable_5, ProductType.NonConsumable, new IDs { { kProductNameGooglePlayNonConsumable_5, GooglePlay.Name }});
		UnityPurchasing.Initialize(this, builder);
	}
	
	/// <summary>
	/// Precondition: OnInitialized must already have run, because this reads m_StoreController
	/// directly without the IsInitialized check.
	/// </summary>
	public void OsveziCene()
	{
	 kProductIDNonConsumable_localPrice_1 = m_StoreController.products.WithID(kProductIDNonConsumable_1).metadata.localizedPriceString;
	 kProductIDNonConsumable_localPrice_2 = m_StoreController.products.WithID(kProductIDNonConsumable_2).metadata.localizedPriceString;
	 kProductIDNonConsumable_localPrice_3 = m_StoreController.products.WithID(kProductIDNonConsumable_3).metadata.localizedPriceString;
	 kProductIDNonConsumable_localPrice_4 = m_StoreController.products.WithID(kProductIDNonConsumable_4).metadata.localizedPriceString;
	 kProductIDNonConsumable_localPrice_5 = m_StoreController.products.WithID(kProductIDNonConsumable_5).metadata.localizedPriceString;
	}
	private bool IsInitialized()
	{	
		// Both are assigned together in OnInitialized, so either being null means the store is not
		// ready.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}
	
	public void BuyNonConsumable_1()
	{
		BuyProductID(kProductIDNonConsumable_1);
	}
	
	public void BuyNonConsumable_2()
	{
		BuyProductID(kProductIDNonConsumable_2);
	}
	public void BuyNonConsumable_3()
	{
		BuyProductID(kProductIDNonConsumable_3);
	}
	public void BuyNonConsumable_4()
	{
		BuyProductID(kProductIDNonConsumable_4);
	}
	public void BuyNonConsumable_5()
	{
		BuyProductID(kProductIDNonConsumable_5);
	}
	
	/// <summary>
	/// A purchase starts only when the store is ready and the product exists and is available.
	/// Otherwise, and on any exception, the attempt is only logged, so callers get no failure
	/// signal.
	/// </summary>
	private void BuyProductID(string productId)
	{
		try
		{
			if (IsInitialized())
			{	
				Product product = m_StoreController.products.WithID(productId);

				if (product != null && product.availableToPurchase)
				{
					Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
					m_StoreController.InitiatePurchase(product);
				}
				else
				{
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			else
			{
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
		catch (Exception e)
		{
			Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
		}
	}

	public void RestorePurchases()
	{
		if (!IsInitialized())
		{
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// Restoring runs only on iOS and macOS players; elsewhere it logs and returns.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) 
		{
			Debug.Log("RestorePurchases started ...");
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// The callback only logs the result; restored items arrive through ProcessPurchase.
			apple.RestoreTransactions((result) => {
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("OnInitialized: PASS");
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}
	/// <summary>
	/// The controller stays null after a failure, so every later buy or restore logs that the store
	/// is not initialized.
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	/// <summary>
	/// Matches product IDs ordinally. art_1 to art_4 credit 1000, 12000, 35000 and 99000 coins, and
	/// art_5 saves no_ads as 1 and sets adsUnity.No_ads.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_1, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			Managers.Coin.AddCoins(1000);
			
			
		}
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_2, StringComparison.Ordinal))
		{
			Managers.Coin.AddCoins(12000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_3, StringComparison.Ordinal))
		{
			Managers.Coin.AddCoins(35000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_4, StringComparison.Ordinal))
		{
			Managers.Coin.AddCoins(99000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_5, StringComparison.Ordinal))
		{
			
			
			PlayerPrefs.SetInt("no_ads", 1);
			adsUnity.No_ads = 1;
		}
		else 
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}
		// Complete is returned for every product, recognised or not, which tells the store the
		// transaction needs no further delivery.
		return PurchaseProcessingResult.Complete;
	}
	
	
	/// <summary>
	/// Only logs; no coins or flags change when a purchase fails.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}
}
