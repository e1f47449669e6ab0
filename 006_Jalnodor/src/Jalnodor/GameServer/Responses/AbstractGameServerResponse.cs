/*
 * Base class for parsed game-server replies. Subclasses override OnResponse, call it first, and
 * read their own fields from jsonData only when success is true. Headers, HTTP code and error text
 * are always stored. The JSON is parsed only when the transport succeeded with a non-empty body,
 * so on a failure success stays false and jsonData stays unset.
 */
using System;
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public abstract class AbstractGameServerResponse
 {
  public AbstractGameServerResponse() {}

  public bool success { get; protected set; }
  public string jsonString                                { get; private set; }
  public Variant jsonData                                    { get; private set; }
  public double timeStampUTC                                { get; private set; }
  public DateTime timeStampDateTimeUTC                    { get; private set; }
  public IDictionary<string, string> headers                    { get; private set; }
  public short httpErrorCode                                { get; private set; }
  public string errorMessage                                { get; private set; }

  public virtual void OnResponse(bool succ, 
   string json,
   short httpErrCode,
   string errMessage,
   IDictionary<string,string> heads)
  {
   headers = heads;
   httpErrorCode = httpErrCode;
   errorMessage = errMessage;

   if(succ && !string.IsNullOrEmpty(json))
   {
    jsonString = json;
    jsonData = JSON.Load(jsonString);

    // success comes from the body's own flag, not from the transport result; a missing or null key
    // yields false.
    success = ContainsKey(jsonData, "success") ? jsonData["success"] : false;
    // The timestamp is read as a string and parsed with the invariant culture, so "1500000000.5"
    // becomes 1500000000.5 seconds. When it is absent the value is 0, which maps to the Unix
    // epoch.
    timeStampUTC = ContainsKey(jsonData, "timestamp") ? System.Convert.ToDouble((string)jsonData["timestamp"], System.Globalization.CultureInfo.InvariantCulture) : 0;
    timeStampDateTimeUTC = UnixTimeStampToDateTime(timeStampUTC);
   }
  }

  /// <summary>
  /// Probes a key by reading its value; a null value or any exception counts as absent.
  /// </summary>
  private static bool ContainsKey(Variant jsonData, string key)
  {
   try
   {
    return (object)jsonData[key] != null;
   }
   catch
   {
    return false;
   }
  }

  /// <summary>
  /// Adds the seconds to the Unix epoch. The DateTime is built without a Kind, so it reports
  /// Unspecified even though the value is UTC.
  /// </summary>
  protected static DateTime UnixTimeStampToDateTime(double timeStamp)
  {
   DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0);
   dtDateTime = dtDateTime.AddSeconds(timeStamp);
   return dtDateTime;
  }
 }
}
