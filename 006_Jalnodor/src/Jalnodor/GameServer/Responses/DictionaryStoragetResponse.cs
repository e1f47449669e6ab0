/*
 * Shared parsing for replies that hold one named map of counters, used here for the bank and xp
 * storages. Each subclass runs the base parse and, on success, calls ExtractDictionaryValues with
 * its own key. The map's values arrive as strings and are converted to longs.
 */
using System.Collections.Generic;

namespace Jalnodor.GameServer.Responses
{
 public abstract class AbstractDictionaryStorageResponse : AbstractGameServerResponse
 {
  protected AbstractDictionaryStorageResponse() : base() {}

  public string ownerUserId { get; private set; }
  public IDictionary<string,long> items { get; private set; }

  /// <summary>
  /// items is replaced with a fresh map on every call, so it is empty rather than null when the
  /// named key is missing or null.
  /// </summary>
  protected void ExtractDictionaryValues(string dictionaryName)
  {	
   ownerUserId = jsonData["user_id"];			
   items = new Dictionary<string, long>();

   object dictionaryData = null;
   try { dictionaryData = jsonData[dictionaryName]; } catch(KeyNotFoundException) {}
   if(dictionaryData != null)
   {
    var dic =  jsonData[dictionaryName].Make<Dictionary<string, string>>();

    foreach(var kvp in dic)
    {
     // Each value must be an integer string, for example "250" becomes 250L. Non-numeric text
     // throws FormatException, and values outside the long range throw OverflowException.
     items.Add(kvp.Key, System.Convert.ToInt64(kvp.Value));
    }
   }
  }
 }

 public class BankStorageResponse : AbstractDictionaryStorageResponse
 {
  public BankStorageResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage,  
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    ExtractDictionaryValues("bank");
   }
  }
 }

 public class ExperienceStorageResponse : AbstractDictionaryStorageResponse
 {
  public ExperienceStorageResponse() : base() {}

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage,  
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    ExtractDictionaryValues("xp");
   }
  }
 }
}
