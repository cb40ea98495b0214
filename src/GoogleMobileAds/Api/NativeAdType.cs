namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Only one native ad type is defined, custom templates.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,  // Type corresponding to the CustomNativeAd.
    };

}
