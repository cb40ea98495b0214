/*
 * Outcomes a purchase can record: Failure, Success, Cancelled or InvalidProduct.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    { 
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }
}
