/*
 * Sells four consumable gold packs through Unity IAP. Start initializes the store once, because
 * the controller and extension provider are static and outlive any single instance. Unity IAP then
 * calls OnInitialized or OnInitializeFailed. The Buy methods request a purchase through
 * BuyProductID, which refuses until initialization has finished. The store later calls
 * ProcessPurchase, which credits Game.current.Gold according to the product ID, or calls
 * OnPurchaseFailed.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{

    /// <summary>
    /// Static and set only in OnInitialized, so a Purchaser in a later scene reuses the existing
    /// connection instead of initializing again.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Store product IDs. ProcessPurchase matches incoming receipts against them with an exact
    /// ordinal comparison.
    /// </summary>
    public static string Product_100_Gold = "gold100";
    public static string Product_400_Gold = "gold400";
    public static string Product_750_Gold = "gold750";
    public static string Product_1000_Gold = "gold1000";


    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    /// <summary>
    /// Points at the most recently awakened Purchaser, because each Awake overwrites it.
    /// </summary>
    public static Purchaser Instance { get; set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            Debug.Log("Initialized");
            return;
        }
        // Builds the catalog with the standard module. Initialize returns at once and reports back
        // through this object's IStoreListener callbacks.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(Product_100_Gold, ProductType.Consumable);
        builder.AddProduct(Product_400_Gold, ProductType.Consumable);
        builder.AddProduct(Product_750_Gold, ProductType.Consumable);
        builder.AddProduct(Product_1000_Gold, ProductType.Consumable);

        UnityPurchasing.Initialize(this, builder);
    }

    bool IsInitialized()
    {
        Debug.Log("Initialized");
        // Both references are set together in OnInitialized, so before that callback this returns
        // false and every purchase is refused.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy100Gold()
    {
        // This only requests the purchase. The gold is added later in ProcessPurchase, after the
        // SaveGame call below has already run.
        BuyProductID(Product_100_Gold);
        SaveLoad.SaveGame();
    }

    public void Buy400Gold()
    {
        BuyProductID(Product_400_Gold);
        SaveLoad.SaveGame();
    }

    public void Buy750Gold()
    {
        BuyProductID(Product_750_Gold);
        SaveLoad.SaveGame();
    }

    public void Buy1000Gold()
    {
        BuyProductID(Product_1000_Gold);
        SaveLoad.SaveGame();
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // WithID returns null for an ID that is not in the catalog. availableToPurchase is
            // false when the store does not offer the product.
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

    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring is only attempted on Apple platforms; every other platform logs a failure.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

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


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// The gold amount is chosen by product ID; for example, a gold400 receipt adds 400 to
    /// Game.current.Gold. Returning Complete tells Unity IAP the consumable has been delivered, so
    /// it is not delivered again. Unrecognized IDs are also completed after logging.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {

        if (String.Equals(args.purchasedProduct.definition.id, Product_100_Gold, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Game.current.Gold += 100;
            Debug.Log("Bought 100 gold!");
        }

        else if (String.Equals(args.purchasedProduct.definition.id, Product_400_Gold, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Game.current.Gold += 400;
        }

        else if (String.Equals(args.purchasedProduct.definition.id, Product_750_Gold, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Game.current.Gold += 750;
        }

        else if (String.Equals(args.purchasedProduct.definition.id, Product_1000_Gold, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Game.current.Gold += 1000;
        }

        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID, which can differ from the catalog ID used elsewhere in this
        // class.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
