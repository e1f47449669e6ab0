/*
 * Works out which server-defined user types apply to the player. DetermineType downloads category
 * rules and turns each category into class names using action values from actionProcessor. It then
 * fetches the tag list and posts the classes plus tags to the type-detection endpoint. Returned
 * types whose name has tags are kept in _userTypes, a default type is always appended last, and
 * OnUserTypeDetermined is invoked. The coroutines share _categoryResponse, _typeResponse and
 * _tags, so each step reads what the previous one stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Jalnodor.Http.Utils;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.Nucleus;
using Jalnodor.Player;
using TinyJSON;
using UnityEngine;

namespace Jalnodor.Squash.Services.UserTypes
{
	public class UserTypeManager
	{
		/// <summary>
		/// DetermineTags fills this with one entry per user-type name, each mapping "tags" to a
		/// List&lt;string&gt;. It is emptied at the start of every DetermineType run.
		/// </summary>
		private Dictionary<string, object> _tags = new Dictionary<string, object>();

		public const string DEFAULT_TYPE = "default";
		public const string KEY_NAME = "name";
		public const string KEY_URL = "url";
		public const string KEY_RESULT = "result";

		public const string VERSION = "1.1.0";
		public const string RESULT_SUCCESS = "success";
		private const string UNKNOWN_CATEGORY = "UNKNOWN";
		private const string TYPE_DETECTION_URL = "https://analytics.example/v2/userType.py";

		public Action OnUserTypeNetworkError;
		public Occurrence OnUserTypeDetermined = new Occurrence (false);

		// 
		// Member variables
		//
		public IActionProcessor actionProcessor;

		private string _categoryResponse;
		private string _typeResponse;
		private List<Dictionary<string, string>> _userTypes;
		public Dictionary<string, string[]> userClasses = new Dictionary<string, string[]> ();
		/// <summary>
		/// Returns a fresh array copy of the list, or null until DetermineType has run once. An
		/// under-thirteen call to BeginDeterminingType never fills it.
		/// </summary>
		public Dictionary<string, string> [] userTypes
		{
			get
			{
				if (_userTypes != null)
				{
					return _userTypes.ToArray();
				}

				return null;
			}
		}

		//
		// Fetch the tags associated with each user type from the server.
		//
		IEnumerator DetermineTags()
		{
			WWW www = null;
			// Makes up to three requests and waits two seconds after each failure, including the
			// last one, before giving up.
			for (int i = 0; i < 3; i++) {
				
				string url = "https://analytics.jalnodor.com/v2/tags.php";
				url = url.Replace (" ", "%20"); // required for using "blood clot" on iOS
				www = new WWW (url);
				yield return www;
				
				if (!String.IsNullOrEmpty (www.error)) {
					yield return new WaitForSeconds (2f);
				} else {
					break;
				}
			}
			
			// After the final failure _tags stays empty, so DetermineType later drops every server
			// type and only the default type remains.
			if (www == null || !String.IsNullOrEmpty (www.error)) {
				if (OnUserTypeNetworkError != null) {
					OnUserTypeNetworkError.Invoke ();
				}
				yield break;
			}

			var configResponse = Encoding.UTF8.GetString(www.bytes);
			var jResponse = TinyJSON.JSON.Load (configResponse) as ProxyObject;

			foreach (var userType in jResponse) {
				List<string> curTags = new List<string>(); 

				var jTags = userType.Value as ProxyObject;

				// Only entries whose value is an object with a "tags" array are stored. Adding a
				// name already in _tags throws, which is why DetermineType clears _tags first.
				if (jTags != null && jTags.ContainsKey ("tags")) {
					foreach (var tag in jTags["tags"] as ProxyArray) {
						curTags.Add ((string)tag);
					}
					var tags = new Dictionary<string, object>();
					tags.Add("tags",curTags);	
					_tags.Add(userType.Key,tags);
				}
			}
		}

		/// <summary>
		/// Begins process of determining user type
		/// Calls Determine Type after getting individual action values.
		/// </summary>
		public void BeginDeterminingType(bool isOverThirteen)
		{
			// For under-thirteen users the event fires at once with no download, and userTypes is
			// left as it was.
			if (isOverThirteen == true) {
				CoroutineRunner.StartCoroutine (DetermineType ());
			}

			// If user is under 13, there is no need to query user classes and return user types.
			else if (OnUserTypeDetermined != null) {
				OnUserTypeDetermined.Invoke ();					
			}
		}

		//
		// Download the category configuration from the server.
		//
		public IEnumerator DetermineType()
		{
			// The reset, the fresh list and the cleared tags come before the actionProcessor
			// check. A missing processor therefore leaves userTypes empty rather than stale, and
			// the exception surfaces inside the coroutine.
			OnUserTypeDetermined.Reset();
			_userTypes = new List<Dictionary<string, string>>();

			_tags.Clear ();
			
			// Raise an error if the action processor hasn't been assigned yet.
			if (actionProcessor == null)
			{
				throw new InvalidOperationException("UserTypeManager must have a actionProcessor assigned to it before it can determine the user type");
			}
			
			string url = "https://analytics.jalnodor.com/v2/userTypeCategories.py?game=squash";
			url = url.Replace(" ", "%20"); // required for using "blood clot" on iOS

			// This waits for the nested coroutine. A successful download leaves the body in
			// _categoryResponse, and a failed one leaves whatever an earlier run stored there.
			yield return CoroutineRunner.StartCoroutine (DownloadCategory (url));
			
			// Process the downloaded data
			if (!String.IsNullOrEmpty(_categoryResponse))
			{
				CategoryParser parser = new CategoryParser();
				Dictionary<string, UserTypeCategory> categories = parser.ParseCategories(_categoryResponse);
				userClasses = DetermineUserClasses(categories);
				// Send along to the server to see what user type the user is.
				yield return CoroutineRunner.StartCoroutine(SendUserClasses(TYPE_DETECTION_URL, userClasses));
				
				if (!String.IsNullOrEmpty(_typeResponse))
				{
					ProxyObject response = JSON.Load(_typeResponse) as ProxyObject;
					
					// Only a "result" equal to "success" under an ordinal compare is accepted. Any
					// other reply keeps just the default type.
					if (response != null && response.ContainsKey(KEY_RESULT) && String.Compare((string)response[KEY_RESULT], RESULT_SUCCESS) == 0)
					{
						_userTypes.Clear();
						foreach (var userType in response["usertype"] as ProxyArray)
						{
							var curUserType = new Dictionary<string, string>();
							foreach (KeyValuePair<string, Variant> detailsPair in userType as ProxyObject)
							{
								curUserType[detailsPair.Key] = (string)detailsPair.Value;
							}

							// Types whose name has no entry in _tags are skipped. Indexing by
							// KEY_NAME throws if a returned type has no "name" field.
							if (_tags.ContainsKey(curUserType[KEY_NAME])) {
								_userTypes.Add(curUserType);
							}
						}
					}
				}
			}
			// Always add the default type.
			var defUserType = new Dictionary<string,string>();
			defUserType.Add(KEY_NAME,DEFAULT_TYPE);
			defUserType.Add(KEY_URL,"default-url");
			// The default type is appended after any server types, so it is always the last
			// element of userTypes.
			_userTypes.Add(defUserType);

			if (OnUserTypeDetermined != null) {
				OnUserTypeDetermined.Invoke();
			}
		}
		
		//
		// Take the loaded categories and figure out where the user belongs in each of these categories.
		//
		private Dictionary<string, string[]> DetermineUserClasses(Dictionary<string, UserTypeCategory> categories)
		{
			// A category with a null value gets the single class UNKNOWN. All others go through
			// DetermineUserClass, keyed by category name.
			Dictionary<string, string[]> userClasses = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, UserTypeCategory> pair in categories)
			{
				if (pair.Value == null)
				{
					userClasses.Add(pair.Key, new string[] {UNKNOWN_CATEGORY});
					continue;
				}
				
				userClasses.Add(pair.Key, DetermineUserClass(pair.Value));
			}
			
			return userClasses;
		}
		
		//
		// Determine which class within this category this user belongs to.
		//
		private string[] DetermineUserClass(UserTypeCategory category)
		{
			if (category == null)
			{
				return new string[] {UNKNOWN_CATEGORY};
			}
			
			switch(category.style)
			{
				case UserTypeCategory.Style.Conditional:
					return DetermineConditionalUserClass(category as UserTypeConditionalCategory);
				case UserTypeCategory.Style.Highest:
					return DetermineHighestUserClass(category as UserTypeHighestCategory);
				case UserTypeCategory.Style.Bool:
					return DetermineBoolUserClass(category as UserTypeBoolCategory);
				default:
					return new string[] {UNKNOWN_CATEGORY};
			}
		}
		
		private string[] DetermineConditionalUserClass(UserTypeConditionalCategory category)
		{
			// Classes are tested in the dictionary's enumeration order, and the first whose rule
			// holds wins, using exact float comparisons. Example: value 7 against {low: Less 5,
			// high: GEqual 5} gives ["high"]. If no class matches, the result is UNKNOWN.
			float val = actionProcessor.GetFloatAction(category.action);
			
			UserTypeConditionalClass currClass;
			bool result = false;
			foreach (var pair in category.classes)
			{
				currClass = pair.Value as UserTypeConditionalClass;
				
				switch (currClass.rule)
				{
					case UserTypeConditionalClass.Rule.GEqual:
						result = val >= currClass.value;
						break;
					case UserTypeConditionalClass.Rule.LEqual:
						result = val <= currClass.value;
						break;
					case UserTypeConditionalClass.Rule.Less:
						result = val < currClass.value;
						break;
					case UserTypeConditionalClass.Rule.Greater:
						result = val > currClass.value;
						break;
					case UserTypeConditionalClass.Rule.NotEqual:
						result = val != currClass.value;
						break;
					case UserTypeConditionalClass.Rule.Equal:
						result = val == currClass.value;
						break;
				}
				
				if (result)
				{
					return new string[] {pair.Key};
				}
			}
			
			return new string[] {UNKNOWN_CATEGORY};
		}
		
		private string[] DetermineHighestUserClass(UserTypeHighestCategory category)
		{
			List<KeyValuePair<string, float>> runnerUps = new List<KeyValuePair<string, float>>();
			// Shares are compared as fractions of the total, so a percentDelta of 10 becomes 0.1.
			// The method keeps every class whose share stays close to the leaders.
			float percentDelta = category.percentDelta / 100f;
			// Calculate the total number of points
			UserTypeHighestClass currClass;
			
			KeyValuePair<string, float>[] points = new KeyValuePair<string, float>[category.classes.Count];
			
			int index = 0;
			foreach (var pair in category.classes)
			{
				currClass = pair.Value as UserTypeHighestClass;
				points[index] = new KeyValuePair<string, float>(pair.Key, actionProcessor.GetFloatAction(currClass.action));
				index++;
			}
			
			float total = 0;
			for (int i = 0; i < points.Length; i++)
			{
				total += points[i].Value;
			}
			
			for (int i = 0; i < points.Length; i++)
			{
				// Example with percentDelta 10: points A 5, B 3, C 2 give shares 0.5, 0.3 and 0.2.
				// A is kept first, B and C trail A by more than 0.1, and the result is [A]. With A
				// 4 and B 6, B beats A by 0.2, so A is removed and the result is [B]. With shares
				// 0.45 and 0.55, both stay.
				float percentPoints = points[i].Value / total;
				
				// The first class is always kept. When total is zero, every class is kept whatever
				// its share.
				if (runnerUps.Count == 0 || total == 0)
				{
					runnerUps.Add(new KeyValuePair<string, float>(points[i].Key, percentPoints));
					continue;
				}
				
				bool more = false;
				bool tooLow = false;
				float delta = float.NaN;
				List<int> indicesToRemove = new List<int>();
				
				for (int j = 0; j < runnerUps.Count; j++)
				{
					KeyValuePair<string, float> runnerUp = runnerUps[j];
					delta = runnerUp.Value - percentPoints;
					
					if (delta < 0)
					{
						// A later class that beats a current runner-up is kept; a lower share is
						// kept only while it stays within percentDelta of every runner-up.
						if (!more)
						{
							more = true;
						}
						
						if (Mathf.Abs(delta) > percentDelta)
						{
							indicesToRemove.Add(j);
						}
					}
					else if (delta > percentDelta)
					{
						// tooLow marks a runner-up that leads the new class by more than
						// percentDelta. It blocks the add only when the new class beats no
						// runner-up.
						tooLow = true;
					}
				}
				
				// Indices were collected in ascending order. After each RemoveAt, the remaining
				// indices shift down by one so they still point at the same entries.
				for (int k = 0; k < indicesToRemove.Count; k++)
				{
					runnerUps.RemoveAt(indicesToRemove[k]);
					
					for (int l = 0; l < indicesToRemove.Count; l++)
					{
						indicesToRemove[l]--;
					}
				}
				indicesToRemove.Clear();
				
				if (more || !tooLow)
				{
					runnerUps.Add(new KeyValuePair<string, float>(points[i].Key, percentPoints));
				}
				
			}
			
			if (runnerUps.Count == 0)
			{
				return new string[] {UNKNOWN_CATEGORY};
			}
			
			string[] classes = new string[runnerUps.Count];
			
			for (int i = 0; i < classes.Length; i++)
			{
				classes[i] = runnerUps[i].Key;
			}
			
			return classes;
		}
		
		private string[] DetermineBoolUserClass(UserTypeBoolCategory category)
		{
			// Returns the first class, in enumeration order, whose bool matches the action value,
			// or UNKNOWN if none does.
			bool val = actionProcessor.GetBoolAction(category.action);
			
			UserTypeBoolClass currClass;
			foreach (var pair in category.classes)
			{
				currClass = pair.Value as UserTypeBoolClass;
				
				if (val == currClass.value)
				{
					return new string[] {pair.Key};
				}
			}
			
			return new string[] {UNKNOWN_CATEGORY};
		}
		
		//
		// Fetch the categories definition file
		//
		IEnumerator DownloadCategory(string url)
		{
			WWW www = null;
			for (int i = 0; i < 3; i++) {
				
				www = new WWW (url);
				yield return www;
				
				if (!String.IsNullOrEmpty (www.error)) {
					yield return new WaitForSeconds (2f);
				} else {
					break;
				}
			}
			
			if (www == null || !String.IsNullOrEmpty (www.error)) {
				if (OnUserTypeNetworkError != null) {
					OnUserTypeNetworkError.Invoke ();
				}
				yield break;
			}			
			
			// Only a successful download overwrites _categoryResponse, and DetermineType checks it
			// as soon as this coroutine ends.
			_categoryResponse = www.text;
		}
		
		//
		// Send the userClasses dictionary to AV tagging system
		IEnumerator SendUserClasses(string url, Dictionary<string, string[]> userClasses)
		{
			var mungedUserClassesDict = new Dictionary<string, object> ();
			foreach (var kv in userClasses) {
				// A single-class category is sent as a plain string, a multi-class one as an
				// array, and an empty array is left out. Example: {spend:["high"], mix:["a","b"]}
				// posts spend:"high" and mix:["a","b"].
				if (kv.Value.Length == 1) {
					mungedUserClassesDict.Add (kv.Key, kv.Value [0]);
				} else if (kv.Value.Length > 1) {
					mungedUserClassesDict.Add (kv.Key, kv.Value);
				}
			}

			// Check for associated user tags based on this use type
			yield return CoroutineRunner.StartCoroutine(DetermineTags());
			
			var token = Magic.gameToken;
			var jsonDict = new Dictionary<string,object> {
				{"token", token},
				{"version", VERSION },
				{"tags",_tags},
				{"userInfo", new Dictionary<string, string>() {
					{"mid",Magic.jalnodorID},
					{"did",Magic.deviceID},
				}},
				{"userclasses",mungedUserClassesDict}
		    };
			string postString = TinyJSON.JSON.Dump(jsonDict);
			var postData = Encoding.ASCII.GetBytes(postString);

			var headers = new Dictionary<string,string>() {
				{ "Content-Type","application/json" },
				{ "Content-Length" , postData.Length.ToString()}
			};		
			WWW www = new WWW(url, postData, headers);
			
			yield return www;
			
			// A failed post is dropped without a retry and without OnUserTypeNetworkError, leaving
			// _typeResponse as it was.
			if (!String.IsNullOrEmpty(www.error))
			{
				yield break;
			}
			
			_typeResponse = www.text;
		}
		
	}
}
