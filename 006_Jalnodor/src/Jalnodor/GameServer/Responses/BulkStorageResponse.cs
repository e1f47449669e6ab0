/*
 * Parses a stored-blob reply into the owner id, storage name, an optional set-time string and the
 * raw storage_data Variant, all read only on success. Callers then either test IsStorageEmpty or
 * convert the data with MakeStorageDataInto. The conversion needs storageData, so it should come
 * only after a successful response.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.GameServer.Responses
{
 public class BulkStorageResponse : AbstractGameServerResponse
 {
  public BulkStorageResponse() : base() {}

  public string ownerUserId { get; private set; }
  public string storageName { get; private set; }
  public string storageSetTimeStampUTC { get; private set; }
  public Variant storageData { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage,  
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(success)
   {
    ownerUserId = jsonData["user_id"];
    storageName = jsonData["item_name"];
    // data_timestamp is optional: a missing key and a null value both leave an empty string.
    try
    {
     storageSetTimeStampUTC = (object)jsonData["data_timestamp"] != null ? jsonData["data_timestamp"] : string.Empty;
    }
    catch(KeyNotFoundException)
    {
     storageSetTimeStampUTC = string.Empty;
    }
    storageData = jsonData["storage_data"];
   }
  }

  public T MakeStorageDataInto<T>()
  {
   return storageData.Make<T>();
  }

  /// <summary>
  /// True while no storage data has been read, for example before any successful response.
  /// </summary>
  public bool IsStorageEmpty()
  {
   return (object)storageData == null;
  }
 }
}
