/*
 * Login and registration requests are all POSTs built on one base, which defaults to the identify
 * endpoint. The guest register and guest login requests are identical calls with no body. The
 * Facebook login posts the access token, plus optional merge fields, to its own endpoint.
 */
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
 public class AbstractLoginRequest : AbstractGameServerRequest
 {
  public AbstractLoginRequest(string endPoint = "/users/identify")
   : base (endPoint, RequestType.POST)
  {
  }
 }

 public class RegisterGuestRequest : AbstractLoginRequest
 {
  public RegisterGuestRequest() : base ("/users/identify") 
  {
  }
 }

 public class LoginGuestRequest : AbstractLoginRequest
 {
  public LoginGuestRequest() : base ("/users/identify") 
  {
  }
 }

 public class LoginFacebookRequest : AbstractLoginRequest
 {
  public LoginFacebookRequest(string accessToken, string mergeUserId, bool forceMergeAccount)
   : base ("/users/login/facebook") 
  {
   AddPostData("token", accessToken);

   // Only an empty merge id skips user_id; a null id passes this test and is added.
   // force_overwrite is sent only together with a user_id.
   if(mergeUserId != string.Empty)
   {
    AddPostData("user_id", mergeUserId);

    if(forceMergeAccount)
    {
     AddPostData("force_overwrite", true);
    }
   }
  }
 }
}
