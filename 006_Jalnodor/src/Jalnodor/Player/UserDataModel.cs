/*
 * Keeps the player's account ids (user, Facebook, device install) in one lazily created shared
 * instance, which is filled from a JSON file on first access and rewritten to that file on every
 * change. Each save also passes the user id to analytics when analytics is set up.
 */
using Jalnodor.FileSystem.Responses;
using Jalnodor.FileSystem.Services;
using Jalnodor.Libraries.Magic.Analytics;

//Jalnodor/Downloads/UserDataModel.cs
namespace Jalnodor.Player
{
	public class UserDataModel
	{
		private const string userDataFilePath = "../user_data.json";

		private static UserDataModel _instance;
		/// <summary>
		/// If the file is absent or unreadable, userId stays null and the other ids stay empty.
		/// </summary>
		public static UserDataModel instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new UserDataModel();
                    _instance.LoadUserData();
				}

				return _instance;
			}
		}
		
		public string userId;
		public string facebookUserId = string.Empty;
		public string deviceInstallId = string.Empty;

		public bool IsFacebookUser()
		{
			return (facebookUserId != string.Empty && facebookUserId != null);
		}

		public bool HasInstallId()
		{
			return (deviceInstallId != string.Empty && deviceInstallId != null);
		}

		public void SaveUserData()
		{
			FileSystemService.WriteJSONFile(userDataFilePath, this, true, true, false);
			if(Jalnodor.Libraries.Magic.Magic.analytics != null)
			{
				// Reads userId from the shared instance, not from this object.
				AnalyticsAPI.Instance.SetUserID(UserDataModel.instance.userId);
			}
		}

		/// <summary>
		/// Always saves, even on a partial clear; only fullClear also wipes the device id and the
		/// user id.
		/// </summary>
		public void ClearUserData(bool fullClear = false)
		{
			facebookUserId = string.Empty;

			if (fullClear)
			{
				deviceInstallId = string.Empty;
				userId = string.Empty;	
			}

			SaveUserData();
		}

		public void UpdateUserData(string facebookID, string deviceID, string userID, bool save = true)
		{
			facebookUserId = facebookID;
			deviceInstallId = deviceID;
			userId = userID;

			if(save)
			{
				SaveUserData();
			}
		}

		private void LoadUserData()
		{
			ReadJSONResponse<UserDataModel> response = 
				FileSystemService.ReadJSONFileAndMake<UserDataModel>(userDataFilePath);

			if (response.success && response.fileExists)
			{
				facebookUserId = response.makeData.facebookUserId;
				deviceInstallId = response.makeData.deviceInstallId;
				userId = response.makeData.userId;
			}
		}
	}
}
