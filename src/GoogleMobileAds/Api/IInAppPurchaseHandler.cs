/*
 * App-side hooks for in-app purchases: a key, a SKU check and a completion callback.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        string AndroidPublicKey { get; }

        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);
    };
}
