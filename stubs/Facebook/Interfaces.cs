// Stand-in for the Facebook SDK interfaces that 006's own copies in src/Facebook build on; they
// carry no members because nothing calls any.
namespace Facebook.Unity
{
    public interface IAppInviteResult : IResult
    {
    }

    internal interface IFacebook
    {
    }

    internal interface IFacebookCallbackHandler
    {
    }
}
