// Stand-in for the Crittercism crash-reporting SDK (its iOS class), written from the project's calls
// to it. Nothing is reported; every call is logged.
using UnityEngine;

public static class CrittercismIOS
{
    public static void LeaveBreadcrumb(string breadcrumb)
    {
        Debug.Log("CrittercismIOS: LeaveBreadcrumb(" + breadcrumb + ")");
    }

    public static void BeginTransaction(string name)
    {
        Debug.Log("CrittercismIOS: BeginTransaction(" + name + ")");
    }

    public static void EndTransaction(string name)
    {
        Debug.Log("CrittercismIOS: EndTransaction(" + name + ")");
    }

    public static void FailTransaction(string name)
    {
        Debug.Log("CrittercismIOS: FailTransaction(" + name + ")");
    }

    public static void SetUsername(string username)
    {
        Debug.Log("CrittercismIOS: SetUsername(" + username + ")");
    }

    public static void SetOptOut(bool optOut)
    {
        Debug.Log("CrittercismIOS: SetOptOut(" + optOut + ")");
    }
}
