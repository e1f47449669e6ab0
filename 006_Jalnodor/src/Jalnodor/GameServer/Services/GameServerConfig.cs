/*
 * Settings for talking to the game server: base URL, game key and secret, per-request retry count
 * and timeout, build id, and a configuration id that defaults to an empty string. All values are
 * set once by the constructor, and this class never changes them afterwards.
 */
namespace Jalnodor.GameServer.Services
{
 public class GameServerConfig
 {

  public GameServerConfig(string gsBaseUrl, string gsGameKey, string gsGameSecret, int gsRetriesPerRequest, float gsTimeoutPerRequest, string gsBuildId, string configurationID = "")
  {
   baseUrl = gsBaseUrl;
   gameKey = gsGameKey;
   gameSecret = gsGameSecret;
   retriesPerRequest = gsRetriesPerRequest;
   timeoutPerRequest = gsTimeoutPerRequest;
   buildId = gsBuildId;
   configId = configurationID;
  }

  public string baseUrl { get; private set; }
  public string gameKey { get; private set; }
  public string gameSecret { get; private set; }
  public int retriesPerRequest { get; private set; }
  public float timeoutPerRequest { get; private set; }
  public string buildId { get; private set; }
  public string configId { get; private set; }

 }

}
