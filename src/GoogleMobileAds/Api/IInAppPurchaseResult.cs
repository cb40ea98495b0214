/*
 * A purchase result that exposes its product ID and a call to finish the purchase.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }
        void FinishPurchase();
    }
}
