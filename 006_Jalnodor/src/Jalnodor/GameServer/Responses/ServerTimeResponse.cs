/*
 * Parses the server-time reply into seconds and a DateTime.
 */
using System;
using System.Collections.Generic;

namespace Jalnodor.GameServer.Responses
{
 public class ServerTimeResponse : AbstractGameServerResponse
 {
  public ServerTimeResponse() : base() {}

  public double serverTimeUTC { get; private set; }
  public DateTime serverDateTimeUTC { get; private set; }

  public override void OnResponse(bool succ, 
   string json, 
   short httpErrCode, 
   string errMessage,  
   IDictionary<string,string> heads)
  {
   base.OnResponse(succ, json, httpErrCode, errMessage, heads);

   if(succ)//it doesn't care about success in this response
   {
    try
    {
     // success is set here from whether the timestamp parses, replacing the base value read from
     // the body's success flag. A missing or malformed timestamp sets it to false.
     serverTimeUTC = System.Convert.ToDouble((string)jsonData["timestamp"], System.Globalization.CultureInfo.InvariantCulture);
     serverDateTimeUTC = UnixTimeStampToDateTime(serverTimeUTC);
     success = true;
    }
    catch
    {
     success = false;
    }
   }
  }
 }
}
