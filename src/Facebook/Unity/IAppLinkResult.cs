namespace Facebook.Unity
{
    using Facebook.Unity;
    using System.Collections.Generic;

    /// <summary>
    /// App link data from a Facebook call. Extras may be null, so check before reading.
    /// </summary>
    public interface IAppLinkResult : IResult
    {
        string Url { get; }

        string TargetUrl { get; }

        string Ref { get; }

        /// <summary>
        /// Gets a data dictionary supplied to the AppLink. May be null.
        /// </summary>
        /// <value>The extras.</value>
        IDictionary<string, object> Extras { get; }
    }
}
