/*
 * Extends IResult with a single string holding a group ID.
 */
namespace Facebook.Unity
{
    public interface IGroupCreateResult : IResult
    {
        string GroupId { get; }
    }
}
