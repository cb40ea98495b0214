// Stand-in for the Facebook SDK for Unity: the types that src/Facebook/ names and doesn't hold. No sign-in.
namespace Facebook.Unity
{
    public interface IFacebook
    {
    }

    public interface IFacebookCallbackHandler
    {
    }

    public class AccessToken
    {
    }

    public interface IAppInviteResult : IResult
    {
    }
}
