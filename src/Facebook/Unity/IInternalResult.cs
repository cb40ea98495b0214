/*
 * An assembly-internal IResult that also carries a callback ID string.
 */
namespace Facebook.Unity
{
    internal interface IInternalResult : IResult
    {
        string CallbackId { get; }
    }
}
