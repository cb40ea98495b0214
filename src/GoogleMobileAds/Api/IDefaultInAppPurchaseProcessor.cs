/*
 * Processor contract that exposes an Android public key, checks SKUs for validity and handles
 * completed purchase results.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        string AndroidPublicKey { get; }
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
    }
}
