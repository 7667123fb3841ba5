/*
 * Purchase result that exposes its product id and a FinishPurchase action.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }
        void FinishPurchase();
    };
}
