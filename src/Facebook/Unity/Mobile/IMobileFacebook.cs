/*
 * Extends IFacebook for mobile with a settable ShareDialogMode and two callback-based calls: an
 * app invite taking two URIs, and fetching a deferred app link.
 */
namespace Facebook.Unity.Mobile
{
    using System;

    internal interface IMobileFacebook : IFacebook
    {
        ShareDialogMode ShareDialogMode { get; set; }

        void AppInvite(
            Uri appLinkUrl,
            Uri previewImageUrl,
            FacebookDelegate<IAppInviteResult> callback);

        void FetchDeferredAppLink(
            FacebookDelegate<IAppLinkResult> callback);
    }
}
