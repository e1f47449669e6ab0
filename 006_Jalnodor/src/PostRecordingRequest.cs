/*
 * POST request to the custom "match" endpoint that sends a match recording along with the current
 * user, a timestamp and the match ID. It shares its path with the GET that GetMatchDetailsRequest
 * sends.
 */
using Jalnodor.GameServer.Enums;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;
using Nucleus;

public class PostRecordingRequest : AbstractCustomSquashRequest
{
	#region Constructors

	public PostRecordingRequest(FindMatchModel.UserInfo currentUser, long timestamp, string matchID, RecordingDataModel.RecordingData recording) : base("match", Jalnodor.GameServer.Enums.RequestType.POST)
	{
		AddPostData("currentUser", currentUser);
		AddPostData("timestamp", timestamp);
		AddPostData("matchID", matchID);
		AddPostData("recording", recording);
	}

	#endregion
}
