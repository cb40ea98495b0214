/*
 * Extends IResult with the post ID string of a share.
 */
namespace Facebook.Unity
{
    using Facebook.Unity;

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }
}
