/*
 * Provides static helpers: an in-place shuffle using one shared Random, and PlayerPrefs flags for
 * first login and for rating on this device. The flags are stored as the strings "true" and
 * "false" rather than as ints. Rating also records the app version in a separate key, and each
 * setter saves immediately.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Jalnodor.Squash.Util
{
	public class UtilFunctions
	{
		private const string TRUE = "true";
		private const string FALSE = "false";
		private const string HAS_RATED = "HAS_RATED_ON_THIS_DEVICE";
		private const string VERSION_OF_RATE = "VERSION_OF_RATE";
		#region Utility
		static System.Random rng = new System.Random();
		/// <summary>
		/// Fisher–Yates: each step swaps slot n with a random slot from 0 to n. For 3 items, n=2
		/// picks k in 0..2, then n=1 picks k in 0..1. Lists of 0 or 1 items are left unchanged.
		/// </summary>
		public static void Shuffle<T>( IList<T> list )
		{
			int n = list.Count; 
			while ( n > 1 )
			{
				n--;
				int k = rng.Next( n + 1 );
				T value = list[k];
				list[k] = list[n];
				list[n] = value;
			}
		}

		public static bool DoesPlayerPrefEqual( string pref, int checkAgainst )
		{
			// A null or empty key, or a key that is absent, returns false; otherwise the stored
			// int is compared.
			if( string.IsNullOrEmpty( pref ) )
			{
				return( false );
			}
			
			if( !PlayerPrefs.HasKey( pref ) )
			{
				return( false );
			}

			return( PlayerPrefs.GetInt( pref ) == checkAgainst );
		}

		public static bool IsFirstLogin()
		{
			// The default is TRUE, so a device with no stored key counts as a first login.
			string valStr = PlayerPrefs.GetString( PlayerPrefKeys.FIRST_LOGIN, TRUE );
			return valStr == TRUE;
		}

		public static void SetToNotFirstLogin()
		{
			PlayerPrefs.SetString( PlayerPrefKeys.FIRST_LOGIN, FALSE );
			PlayerPrefs.Save();
		}

		public static bool HasRatedOnThisDevice()
		{
			string valStr = PlayerPrefs.GetString( HAS_RATED, FALSE );
			return valStr == TRUE;
		}

		public static void SetRatedOnThisDevice( bool hasRated )
		{
			if( hasRated )
			{
				PlayerPrefs.SetString( HAS_RATED, TRUE );
				PlayerPrefs.SetString( VERSION_OF_RATE, Application.version );
			}
			else
			{
				PlayerPrefs.SetString( HAS_RATED, FALSE );
				// Clearing the flag also blanks the stored version, so VersionOfRateLocalStorage
				// returns empty.
				PlayerPrefs.SetString( VERSION_OF_RATE, string.Empty );
			}
			PlayerPrefs.Save();
		}

		public static string VersionOfRateLocalStorage
		{
			get
			{
				return PlayerPrefs.GetString( VERSION_OF_RATE, string.Empty );
			}
		}
		#endregion Utility
	}
}
