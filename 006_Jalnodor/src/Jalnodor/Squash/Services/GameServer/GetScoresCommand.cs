/*
 * Sends a score request to the game server and, on success, dispatches the returned score model as
 * GET_SCORES_COMPLETE. The command completes whether or not the request succeeded, so a failure
 * produces no event at all.
 */
using System.Collections.Generic;

using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.GameServer.Services;


namespace Jalnodor.Squash.Services.GameServer
{
	public class GetScoresCommand : Command
	{
		public GetScoresCommand() : base()
		{
		}
		
		public override void Execute( object param )
		{

			AnswerModel						answerModel				=	param as AnswerModel;
			
			GetScoresModel					request					=	new GetScoresModel();
			
			// The request content is built from literals here: one round keyed "test" holding six
			// category and answer pairs, plus user info with id and locale "test", regions
			// "country" and "world", and level 1.
			Dictionary< string, List< GetScoresModel.Answer > >	gameroundAnswers		=	new Dictionary< string, List< GetScoresModel.Answer > >();
			
			gameroundAnswers.Add( "test", new List< GetScoresModel.Answer >() );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "girls_names", "BETH") );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "boys_names", "DEADPOOL") );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "comic_book_characters", "DAVE") );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "famous_actors", "GARY BUSEY") );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "animals", "HIPPOPOTAMUS") );
			gameroundAnswers[ "test" ].Add( new GetScoresModel.Answer(  "tv_shows", "PUSH") );
			
			FindMatchModel.UserInfo			userInfo				=	new FindMatchModel.UserInfo();
			
			userInfo.userID											=	"test";
			userInfo.region											=	new List< string >();
			
			userInfo.region.Add( "country" );
			userInfo.region.Add( "world" );
			
			userInfo.locale											=	"test";
			userInfo.level											=	1;
			
			// Delay comes before sending so that a response delivered during SendRequest still
			// finds the command waiting and reaches the executer.
			Delay();
			GameServerService.SendRequest<GetScoreResponse>( new GetScoreRequest( userInfo, gameroundAnswers ), GetScoresComplete );
			
		}
		
		private void GetScoresComplete( GetScoreResponse response )
		{
			if ( response.success )
			{

				AppHub.eventDispatcher.Dispatch( AnswerEvents.GET_SCORES_COMPLETE, response.scoreModel );
			}

			Complete();
		}

	}

}
