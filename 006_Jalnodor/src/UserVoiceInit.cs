/*
 * On Start, configures the UserVoice feedback widget with forum and topic ids and the player's
 * userId as a user trait, then initializes it.
 */
using System.Collections.Generic;
using Jalnodor.Squash.Config;
using Jalnodor.Squash.Game;
using UnityEngine;

public class UserVoiceInit : MonoBehaviour
{
	void Start ()
	{
		var config = new UVConfig("feedback.example");
		config.ForumID = 0; // placeholder forum id
		config.TopicID = 0; // placeholder topic id
		config.UserTraits = new Dictionary<string, string> (){
			{"V5_User_ID", Jalnodor.Player.UserDataModel.instance.userId}
		};
		UserVoice.Initialize (config);
	}
}
