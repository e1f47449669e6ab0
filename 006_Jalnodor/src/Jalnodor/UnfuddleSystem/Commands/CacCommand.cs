using System.Collections.Generic;
using System.Text;
using Jalnodor.GameServer.Services;
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.UnfuddleSystem.Commands
{
	/// <summary>
	/// Sends category answers to the score service, either one typed answer or every line of a
	/// bundled category CSV, and mails the invalid and rejected ones.
	/// </summary>
	public class CacCommand : UnfuddleCommand
	{
		private const string _userName = "temp_user_id";
		/// <summary>
		/// The score request accepts up to this many answers per user, so the CSV is cut into
		/// batches of this size.
		/// </summary>
		private const int answersPerRequest = 100;

		private string _category;
		private int validAnswers;
		private int totalAnswers;

		/// <summary>
		/// Pending batches; SendRequest takes them from the end, one at a time.
		/// </summary>
		private List<GetScoreRequest> requests = new List<GetScoreRequest>();
		private List<string> _invalidStrings = new List<string>();
		private List<string> _badCharactersString = new List<string>();

		private readonly char[] _specialASCIICharacters = new char[]
        {
			'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
			'(', ')', '.', ',', ':', '&', '\'', '?', '!', '[', ']', '-', '+', '"',
			'$', '#', '@', '%', '^', '/', '_', '~'
		};

		#region Public Functions
		public CacCommand() { }

		public override void Execute(string[] args)
		{
			Squash.Game.FindMatchModel.UserInfo info = new Squash.Game.FindMatchModel.UserInfo();
			info.userID = _userName;
			info.region = new List<string>();
			info.region.Add("country");
			info.region.Add("world");
			info.locale = "test";
			info.level = 1;

			// args[0] is the category and also the CSV name under Resources/DebugCategoryCSV.
			_category = args[0];
			_category = _category.ToLower();
			var allAnswers = new Dictionary<string, List<Squash.Game.GetScoresModel.Answer>>();

			if (args.Length >= 2)
			{
				string answer = args[1].ToLower();

				// An answer with non-ASCII or listed characters is never sent; it goes straight to
				// the special-character section of the mail.
				if (ContainsSpecialCharacters(answer))
				{
					_badCharactersString.Add(answer);
				}
				else
				{
					allAnswers.Add(_userName, new List<Squash.Game.GetScoresModel.Answer> ());
					allAnswers[_userName].Add(new Squash.Game.GetScoresModel.Answer (_category, answer));
					// With one answer there is at most one request; if it was rejected the list
					// stays empty and SendRequest mails at once.
					requests.Add (new GetScoreRequest (info, allAnswers));
				}

				SendRequest ();
			}
			else
			{
				allAnswers.Add(_userName, new List<Squash.Game.GetScoresModel.Answer> ());
				var file = Resources.Load("DebugCategoryCSV/" + _category) as TextAsset;
				var lines = file.text.Split('\n');
				var count = 0;

				for (var i = 0; i < lines.Length; i++)
				{
					var answer = CheckAndBuildStringFromCSVLine(lines[i]);

					if (ContainsSpecialCharacters(answer))
					{
						_badCharactersString.Add(answer);
					}
					else
					{
						// Only answers that pass the character check count toward the batch size.
						allAnswers[_userName].Add(new Squash.Game.GetScoresModel.Answer(_category, answer));
						count++;

						//We should send as many requests as we need. So far getScores supports 100 answers at a time. But can handle more than one user at the same time.
						if (count >= answersPerRequest)
						{
							// Example: 250 clean lines give batches of 100, 100 and 50.
							requests.Add(new GetScoreRequest(info, allAnswers));
							allAnswers = new Dictionary<string, List<Squash.Game.GetScoresModel.Answer>>();
							allAnswers.Add (_userName, new List<Squash.Game.GetScoresModel.Answer> ());
							count = 0;
						}
					}
				}
				//The remainder.
				requests.Add(new GetScoreRequest(info, allAnswers));

				SendRequest ();
			}
		}

		/// <summary>
		/// Sends one batch and waits for its reply before sending the next, so batches go out
		/// strictly in sequence; with none left it mails the results.
		/// </summary>
		private void SendRequest()
		{
			if (requests.Count > 0) 
			{
				var lastRequest = requests[requests.Count - 1];
				requests.Remove (lastRequest);

				GameServerService.SendRequest<GetScoreResponse>(lastRequest, false, GetScoresComplete);
			} 
			else 
			{
				SendEmail ();
				//Discard our questionable strings.
				requests = new List<GetScoreRequest>();
				_badCharactersString = new List<string> ();

			}
		}

		private bool ContainsSpecialCharacters(string answer)
		{
			bool badString = false;

			//Check for wierd characters.
			var encoded = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(answer));
			if(answer != encoded)
			{
				badString = true;
			}

			// Digits and punctuation count as special too, so answers like "7up" or "o'neil" are
			// never sent.
			int specialCharIndex = answer.IndexOfAny(_specialASCIICharacters);
			if (specialCharIndex != -1)
			{
				badString = true;
			}

			return badString;
		}

		/// <summary>
		/// CSV columns are word, valid flag, reason; a word holding commas is put back together
		/// from all but the last column.
		/// </summary>
		private string CheckAndBuildStringFromCSVLine(string line)
		{
			// Split our category CSV file's line into columns separated by the commas between them.
			var columns = line.Split(',');
			string answer;

			// in our CSVs' format, the first value is the word, the second is whether or not it's valid, and the third is the *reason* it's invalid.
			// because of our human translators, words can naturally be or contain commas (as in the sentence we just wrote). Here, we check if a commas-delimited line has more than two commas and a non-empty second value.
			if(columns.Length > 3 && columns[1].Length != 0)
			{
				// here, we'll simply need to reconstruct the word, putting it all back together, before parsing.
				var sb = new StringBuilder();

				// append all but the last element to put into the string.
				for(var i = 0; i < columns.Length - 1; i++)
				{
					// Each piece gets its comma back, so "\"a,b\",1,x" becomes "\"a,b\",1," and
					// then, after trimming, "a,b\",1".
					sb.Append(columns[i] + ",");
				}

				// ...and remove the trailing ','.
				sb.Length--; 

				// ...also, drop the first character by shifting the string to the left 1.
				sb.Remove(0, 1);

				answer = sb.ToString();
			}
			else
			{
				// otherwise, the first "string" in the comma-delimited array is our word. This is the easy and common case.
				answer = columns[0];
			}

			return answer;
		}

		private void GetScoresComplete(object obj)
		{
			GetScoreResponse response = obj as GetScoreResponse;

			if (response != null && response.scoreModel != null && response.scoreModel.answers != null)
			{
				// Results are keyed by the same user id the request used.
				var scores = response.scoreModel.answers[_userName];

				for (var i = 0; i < scores.Count; i++)
				{
					totalAnswers++;

					if (!scores[i].validAnswer)
					{
						_invalidStrings.Add(scores[i].validatedAnswer);
					} 
					else
					{
						validAnswers++;
					}

				}
			}

			// Runs after every reply, even an empty or failed one, so one bad response does not
			// stop the later batches.
			SendRequest();
		}

		private void SendEmail()
		{
			var to = "qa-team@studio.example";
			// EscapeURL writes spaces as '+', which mail clients show literally; "%20" is the
			// encoding mailto expects.
			var subject = WWW.EscapeURL("Debug Log Dump").Replace("+", "%20");

			var temp = new StringBuilder();
			for(var i = 0; i<_invalidStrings.Count; i++) 
			{
				temp.Append (_invalidStrings [i] + '\n');
			}

			temp.Append ("********* SPECIAL CHARACTER STRINGS ***********\n");

			for (var i = 0; i < _badCharactersString.Count; i++)
			{
				temp.Append (_badCharactersString [i] + '\n');
			}

			var body = temp.ToString ();  
			var textBody = WWW.EscapeURL(body).Replace("+", "%20"); 

			// Opens the device mail client with invalid answers first, then the special-character
			// strings under the divider line.
			Application.OpenURL(string.Format("mailto:{0}?subject={1}&body={2}", to, subject, textBody));
		}

		public override string HelpInfo ()
		{
            const string help = "Checks all answers for a given category. ";
			return help;
		}

		#endregion
	}
}
