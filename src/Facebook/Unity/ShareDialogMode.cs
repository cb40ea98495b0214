/*
 * The four values of IMobileFacebook.ShareDialogMode: AUTOMATIC, NATIVE, WEB and FEED.
 */
namespace Facebook.Unity
{
    public enum ShareDialogMode
    {
        AUTOMATIC,
        NATIVE,
        WEB,
        FEED
    }
}
