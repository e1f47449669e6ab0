/*
 * Describes a failed match request for the match at matchIndex. The bool constructor flags an
 * internal error and leaves httpStatusCode at 200; the int constructor stores an HTTP status and
 * leaves internalError false.
 */
using System;

namespace Jalnodor.Squash.Services.GameServer
{
    public class MatchMakingCommandError
    {
        public bool             internalError    =   false;
        public int              httpStatusCode   =   HttpStatusCode.OK;
        public int              matchIndex       =   -1;
        
        public MatchMakingCommandError( bool internal_error, int match_index )
        {
            internalError   =   internal_error;
            matchIndex      =   match_index;
        }
        
        public MatchMakingCommandError( int http_status_code, int match_index )
        {
            httpStatusCode  =   http_status_code;
            matchIndex      =   match_index;
        }
        
        public override String ToString()
        {
            // Example: new MatchMakingCommandError(true, 2) gives "matchIndex: 2 httpStatusCode:
            // 200 internalError: True".
            return "matchIndex: " + matchIndex + " httpStatusCode: " + httpStatusCode + " internalError: " + internalError;
        }
    }
}
