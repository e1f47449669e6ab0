/*
 * Holds application-wide services in static fields: startup code stores each one through its Set
 * method, and any code reads it back through the matching static property. Nothing here creates
 * services except the sound and view managers, which fall back to null-object instances when read
 * before being set. The Facebook, ad, notification, tournament, user-info and upsightWrapper
 * getters throw an exception when read before their setter has run, so those setters must be
 * called before the first reader. The remaining getters return whatever was stored, null included.
 * Setters overwrite without checks, so a later call replaces the service for all later readers.
 */
using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.AssetCollectionsService;
using Jalnodor.Facebook;

namespace Jalnodor
{
	using Sound;
	using ViewManagerSystem;
	using Libraries.StoreFront;
	using Squash.Game;
	using Squash.Services.TextFiltering;
	using Squash.Services.UserTypes;
	using Squash.Services.Analytics;
	
	/// <summary>
	/// Static-only registry with no per-instance state, so every access to a service goes through
	/// the shared static fields below.
	/// </summary>
	public class AppHub
	{
		private static BaseSoundManager _soundManager;
		private static StoreFront _storeFront;
		private static BaseViewManager _viewManager;
		private static SquashAdManager _adManager;
		private static ButtonFactoryService _buttonFactory;
		private static NotificationManager _notificationManager;
		private static TournamentManager _tournamentManager;
		private static UserInfoManager _userInfoManager;
		private static PlayerStorageModel _playerStorage;
		private static FreemiumModel _freemiumModel;
		private static UpsightWrapper _upsightWrapper;
		private static SquashAnalytics _analyticsManager;
		private static AssetCollections _assetCollections;
		private static EventDispatcher _eventDispatcher;
		private static CommandBinder _commandBinder;
		private static ActionConstructor _actionConstructor;
		private static ProfanityFilter _profanityFilter;
		private static UserTypeManager _userTypeManager;
		private static SquashUserTypesActionProcessor _actionProcessor;

		/// <summary>
		/// Starts null; the getter treats null as "not initialized" and throws instead of returning
		/// it.
		/// </summary>
		private static FacebookService _facebookService = null;
		public static FacebookService facebookService
		{
			get{ 
				if (_facebookService == null) {
					throw new System.Exception ("The Facebook service has not been initialized!");
				}
				return _facebookService;
			}
		}

		/// <summary>
		/// Passing null here puts the getter back into its throwing state.
		/// </summary>
		public static void SetFacebookService(FacebookService service)
		{
			_facebookService = service;
		}

		public static BaseSoundManager soundManager
		{
			get
			{
				// Lazily substitutes a NullSoundManager on the first read when none was set. A
				// later SetSoundManager call replaces it, but callers that kept the earlier
				// reference still hold the null object.
				if (_soundManager == null)
				{
					_soundManager = new NullSoundManager();
				}
				return _soundManager;
			}
		}
		
		public static void SetSoundManager(BaseSoundManager manager)
		{
			_soundManager = manager;
		}

		/// <summary>
		/// No fallback and no check: returns null until SetStoreFront runs.
		/// </summary>
		public static StoreFront storeFront
		{
			get
			{
				return _storeFront;
			}
		}
		
		public static void SetStoreFront(StoreFront store)
		{
			_storeFront = store;
		}

		public static BaseViewManager viewManager
		{
			get
			{
				// Same lazy null-object fallback as soundManager, using NullViewManager.
				if (_viewManager == null)
				{
					_viewManager = new NullViewManager();
				}
				return _viewManager;
			}
		}
		
		public static void SetViewManager(BaseViewManager viewManager)
		{
			_viewManager = viewManager;
		}

		public static SquashAdManager adManager
		{
			get
			{
				// Unlike sound and view, a missing ad manager is an error rather than being
				// replaced by a default.
				if (_adManager == null)
				{
					throw new System.Exception("SquashAdManager not initialized!");
				}
				return _adManager;
			}
		}
		
		public static void SetAdManager(SquashAdManager ads)
		{
			_adManager = ads;
		}

		public static ButtonFactoryService buttonFactory
		{
			get
			{
				return _buttonFactory;
			}
		}
		
		public static void SetButtonFactory(ButtonFactoryService buttonFactory)
		{
			_buttonFactory = buttonFactory;
		}
		
		public static FreemiumModel freemiumModel
		{
			get{
				return _freemiumModel;
			}
		}
		
		public static void SetFreemiumModel(FreemiumModel freemiumModel)
		{
			_freemiumModel = freemiumModel;
		}
		/// <summary>
		/// Like adManager, reading this before SetNotificationManager throws instead of returning
		/// null.
		/// </summary>
		public static NotificationManager notificationManager
		{
			get
			{
				if(_notificationManager == null)
				{
					throw new System.Exception("NotificationManager not initialized!");
				}
				return _notificationManager;
			}
		}
		
		public static void SetNotificationManager(NotificationManager note)
		{
			_notificationManager = note;
		}
		
		/// <summary>
		/// Plain getter with no fallback; returns null until SetPlayerStorageModel runs.
		/// </summary>
		public static PlayerStorageModel playerStorage
		{
			get
			{
				return _playerStorage;
			}
		}
		
		public static void SetPlayerStorageModel(PlayerStorageModel playerStorageModel)
		{
			_playerStorage = playerStorageModel;
		}

		public static TournamentManager tournamentManager
		{
			get
			{
				if(_tournamentManager == null)
				{
					throw new System.Exception("The tournament manager has not been initialized!");
				}
				return _tournamentManager;
			}
		}
		
		public static void SetTournamentManager(TournamentManager manager)
		{
			_tournamentManager = manager;
		}

		public static UpsightWrapper upsightWrapper
		{
			get
			{
				if(_upsightWrapper == null)
				{
					throw new System.Exception("Upsight not initialized!");
				}
				return _upsightWrapper;
			}
		}
		
		public static void SetUpsightWrapper(UpsightWrapper upsight)
		{
			_upsightWrapper = upsight;
		}

		public static UserInfoManager userInfoManager
		{
			get
			{
				if(_userInfoManager == null)
				{
					throw new System.Exception("The UserInfoManager has not been initialized!");
				}
				return _userInfoManager;
			}
		}
		
		public static void SetUserInfoManager(UserInfoManager manager)
		{
			_userInfoManager = manager;
		}
		
		/// <summary>
		/// Returns null until SetAnalyticsManager runs, so callers that may run earlier must handle
		/// null themselves.
		/// </summary>
		public static SquashAnalytics analyticsManager
		{
			get
			{
				return _analyticsManager;
			}
		}

		public static void SetAnalyticsManager(SquashAnalytics analyticsManager)
		{
			_analyticsManager = analyticsManager;
		}

		public static AssetCollections assetCollections
		{
			get
			{
				return _assetCollections;
			}
		}
		
		public static void SetAssetCollections(AssetCollections assetCollections)
		{
			_assetCollections = assetCollections;
		}

		/// <summary>
		/// The event dispatcher, command binder and action constructor each have a plain getter
		/// with no fallback, so each reads null until its own setter below runs.
		/// </summary>
		public static EventDispatcher eventDispatcher
		{
			get
			{
				return _eventDispatcher;
			}
		}
		public static CommandBinder commandBinder
		{
			get
			{
				return _commandBinder;
			}
		}
		public static ActionConstructor actionConstructor
		{
			get
			{
				return _actionConstructor;
			}
		}
		
		public static void SetEventDispatcher(EventDispatcher eventDispatcher)
		{
			_eventDispatcher = eventDispatcher;
		}
		public static void SetCommandBinder(CommandBinder commandBinder)
		{
			_commandBinder = commandBinder;
		}
		public static void SetActionConstructor(ActionConstructor actionConstructor)
		{
			_actionConstructor = actionConstructor;
		}

		public static ProfanityFilter profanityFilter
		{
			get
			{
				return _profanityFilter;
			}
		}

		public static void SetProfanityFilter(ProfanityFilter profanityFilter)
		{
			_profanityFilter = profanityFilter;
		}

		/// <summary>
		/// userTypeManager and actionProcessor are set independently by their own setters below and
		/// read null until then.
		/// </summary>
		public static UserTypeManager userTypeManager
		{
			get
			{
				return _userTypeManager;
			}
		}
		public static SquashUserTypesActionProcessor actionProcessor
		{
			get
			{
				return _actionProcessor;
			}
		}

		public static void SetUserTypeManager(UserTypeManager userTypeManager)
		{
			_userTypeManager = userTypeManager;
		}
		public static void SetActionProcessor(SquashUserTypesActionProcessor actionProcessor)
		{
			_actionProcessor = actionProcessor;
		}
	}
}
