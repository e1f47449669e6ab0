/*
 * Editor-set project flags stored in a ScriptableObject asset named ProjectConfiguration in a
 * Resources folder, read through static getters.
 */
using UnityEngine;



namespace Jalnodor.Squash.Configurations
{
	public class ProjectConfiguration : ScriptableObject
	{
		[Header("Will toggle the pause button to duplicate minimize / resume functionality in editor")]
		[SerializeField] private bool _usePauseMimicMinRes = false;

		[Header("Will toggle the EnableDebugLog define")]
		[SerializeField] private bool _allowDebugLogs = true;

		[Header("Will toggle the UseInGameLogWindow define")]
		[SerializeField] private bool _useIngameLogWindow = true;

		[Header("Name of the S3 folder in which content of the game will be downloaded from")]
		[SerializeField] private string _s3FolderName = string.Empty;

		/// <summary>
		/// Calls Resources.Load on each access instead of keeping a field; if the asset is missing
		/// this returns null and every static getter throws.
		/// </summary>
		public static ProjectConfiguration instance
		{
			get { return Resources.Load<ProjectConfiguration>("ProjectConfiguration");}
		}

		public static bool GetUsePauseMimicMinRes()
		{
			return instance._usePauseMimicMinRes;
		}

		// Environment
		[Header("Will force a server configuration. NOTE ONLY WORKS IN EDITOR, On device this will be ignored")]
		[SerializeField] private string _forceServerConfig = string.Empty;

		public static string GetForceServerConfig()
		{
			return instance._forceServerConfig;
		}

		/// <summary>
		/// Returned as typed, with no slashes added; GetCDNUrl in ServerConfiguration puts a slash
		/// on each side of it.
		/// </summary>
		public static string GetS3FolderName()
		{
			return instance._s3FolderName;
		}
	}
}
