/*
 * Menu layout data from the manifest: flags for the top bar and freemium bar, a store id, element
 * names, and a list of banners each gated by its own LockModel.
 */
using System.Collections.Generic;
using TinyJSON;
using UnityEngine;

using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class BannerModel
    {
        #region Public Properties
        public string bannerUrl = string.Empty;

        public ActionData bannerAction;

        public string bannerId = string.Empty;

		public LockModel lockBanner = new LockModel();
		#endregion
	}

	public class MenuModel
	{
		#region Public Properties
		public bool isSubmenu = false;

		public bool showTopBar = true;

		public bool showFreemiumbar = true;

        public List<BannerModel> banner = new List<BannerModel>();

        public string storeID = string.Empty;

		public List< string > elements = new List< string >();
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns the first banner in list order whose lock is available, or null when every
		/// banner is locked or hidden. Each call re-evaluates the locks against current player
		/// state.
		/// </summary>
		public BannerModel GetActiveBanner()
		{
			foreach( BannerModel curBanner in banner )
			{
				if( curBanner.lockBanner.GetLockState() == LockState.STATE_AVAILABLE )
				{
					return ( curBanner );
				}
			}

			return ( null );
		}
		#endregion
	}
}
