namespace Facebook.Unity.Mobile
{
    /// <summary>
    /// Callback interface for Mobile <a href="http://developer.facebook.com/unity">Facebook Unity SDK</a>.
    /// </summary>
    internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
    {
        void OnAppInviteComplete(string message);

        void OnFetchDeferredAppLinkComplete(string message);
    }
}
