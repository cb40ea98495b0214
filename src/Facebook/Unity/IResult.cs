/*
 * Base result contract: a cancel flag, an error string, a key-value dictionary and the raw result
 * text.
 */
namespace Facebook.Unity
{
    using System.Collections.Generic;

    public interface IResult
    {
        bool Cancelled { get; }

        string Error { get; }

        IDictionary<string, object> ResultDictionary { get; }

        string RawResult { get; }
    }
}
