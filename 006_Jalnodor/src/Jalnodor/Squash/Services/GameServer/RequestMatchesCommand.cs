/*
 * Asks the game server for matches that fit the given filters, using user info built from the
 * player's id and level, and reports on REQUEST_MATCHES_COMPLETE with either the response data or
 * a MatchMakingCommandError. When the server finds nothing, it retries once with every skill
 * filter removed before reporting failure. The command stays waiting across the retry and
 * completes only after an event has been dispatched.
 */
using System;
using System.Collections.Generic;

using Jalnodor.Player;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Services.GameServer
{
    public class RequestMatchesCommand : Command
    {
        private int                                 _matchIndex;
        private FindMatchData                       _findMatchObject;
        
        /// <summary>
        /// Kept so that the retry sends the same user info as the first request.
        /// </summary>
        private FindMatchModel.UserInfo             _tempUserInfo;
        
        public class FindMatchData
        {
            public int                              matchIndex;
            public List<MatchFilters>               matchFilters;
        }
        
        public RequestMatchesCommand() : base()
        {
        }
        
        public override void Execute( object param )
        {
            // The parameter must be a FindMatchData; otherwise the as-cast yields null and reading
            // matchIndex throws.
            _findMatchObject                 =   param as FindMatchData;
            _matchIndex                      =   _findMatchObject.matchIndex;
            
            String                          pid         =   UserDataModel.instance.userId;
            _tempUserInfo                                =   new FindMatchModel.UserInfo( pid, new List<String>(), "World", (int)AppHub.playerStorage.Experience.GetItemAmount( ExperienceType.LEVEL ) );
            
            Delay();
            
            GameServerService.SendRequest<FindMatchResponse>( new FindMatchRequest( _findMatchObject.matchFilters, _tempUserInfo ), FindMatchComplete );
        }
        
        private void FindMatchComplete( FindMatchResponse response )
        {
            if ( response.success )
            {
                if ( response.responseData != null )
                {
                    // The match index is stamped on any returned data so listeners can tell which
                    // match request a reply belongs to.
                    response.responseData.matchIndex        =   _matchIndex;
                }
                
                if ( response.responseData == null || response.responseData.matches == null )
                {
                    AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCHES_COMPLETE, new MatchMakingCommandError( true, _matchIndex ) );
                    
                    Complete();
                }
                else if ( response.responseData.TotalShells() == 0 )
                {
                    bool                has_skill   =   false;
                    
                    // Skills are cleared on the caller's own filter objects, so the FindMatchData
                    // passed in keeps no skills afterwards. A second empty reply then finds none,
                    // which limits this to one retry.
                    foreach ( MatchFilters filters in _findMatchObject.matchFilters )
                    {
                        if ( filters.skill != null )
                        {
                            has_skill       =   true;
                            
                            filters.skill   =   null;
                        }
                    }
                    
                    if ( has_skill )
                    {
                        // Complete is not called here; this same callback handles the retry's
                        // reply.
                        GameServerService.SendRequest<FindMatchResponse>( new FindMatchRequest( _findMatchObject.matchFilters, _tempUserInfo ), FindMatchComplete );
                    }
                    else
                    {
                        AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCHES_COMPLETE, new MatchMakingCommandError( true, _matchIndex ) );
                        
                        Complete();
                    }
                }
                else
                {
                    AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCHES_COMPLETE, response.responseData );
                    
                    Complete();
                }
            }
            else
            {
                // The HTTP error code goes into the error so listeners can tell server failures
                // apart from empty results, which are reported as internal errors.
                AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCHES_COMPLETE, new MatchMakingCommandError( (int)response.httpErrorCode, _matchIndex ) );
                
                Complete();
            }
        }
    }
}
