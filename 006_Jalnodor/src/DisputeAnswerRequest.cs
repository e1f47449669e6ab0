/*
 * Builds a POST request to the custom "dispute" endpoint. Its form data carries the current user's
 * ID and level, the disputed answer's category, word, validated answer and autocorrect flag, and a
 * free-text description.
 */
using Jalnodor.GameServer;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;
using Nucleus;

public class DisputeAnswerRequest : AbstractCustomSquashRequest
{
	#region Constructors

	public DisputeAnswerRequest(FindMatchModel.UserInfo currentUser, DisputeDialogInformation disputeInformation, string description) : base("dispute", Jalnodor.GameServer.Enums.RequestType.POST)
	{
		AddPostData("userID", currentUser.userID);
		AddPostData("level", currentUser.level);
		
		AddPostData("category", disputeInformation.categoryID);
		AddPostData("word", disputeInformation.answer);
		AddPostData("validated_answer", disputeInformation.validatedAnswer);
		AddPostData("wasAutocorrected", disputeInformation.wasAutocorrected);

		AddPostData("description", description);
	}

	#endregion
}
