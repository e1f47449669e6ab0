// Stand-in for the Upsight SDK (app-open reports and placement content), written from the calls of
// the project's UpsightWrapper. Nothing is sent and no content is shown; every call is logged.
using UnityEngine;

public static class Upsight
{
    public static void init(string apiSecret, string publicKey, string googleSenderId)
    {
        Debug.Log("Upsight: init");
    }

    public static void setOptOutStatus(bool optOut)
    {
        Debug.Log("Upsight: setOptOutStatus(" + optOut + ")");
    }

    public static void requestAppOpen()
    {
        Debug.Log("Upsight: requestAppOpen");
    }

    /// <summary>The two flags are display options; the callers pass false, true.</summary>
    public static void sendContentRequest(string placementId, bool first, bool second)
    {
        Debug.Log("Upsight: sendContentRequest(" + placementId + "): no content");
    }
}
