/*
 * Two contracts: a purchase that exposes its product ID and records a PurchaseResolutionType, and
 * a processor that handles such purchases.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }
        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
