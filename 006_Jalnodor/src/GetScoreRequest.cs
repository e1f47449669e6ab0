/*
 * POST request to the custom "scores" endpoint carrying the user info and the answers, a map from
 * string keys to lists of answers.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;

public class GetScoreRequest : AbstractCustomSquashRequest
{
	public GetScoreRequest(FindMatchModel.UserInfo userInfo, Dictionary<string, List<GetScoresModel.Answer>> answers) : base("scores", RequestType.POST)
	{
		postData.Add("userInfo", userInfo);
		postData.Add("answers", answers);
	}
}
