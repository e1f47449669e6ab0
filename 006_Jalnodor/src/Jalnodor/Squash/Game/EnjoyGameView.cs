/*
 * Shows a yes-or-no dialog with three exits, and each exit runs its own side effect before calling
 * the close callback. The fun button queues the rate-me view and dispatches a main-menu block. The
 * no-fun button performs the action configured in the welcome config. The top-bar button records
 * the player as having rated at the current app version and saves the profile. UpdateView must run
 * before any of these handlers, because it is the only place _onClosed is set. Awake switches the
 * top bar to OFF/CLOSE and subscribes to its presses, and OnDestroy removes that subscription.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class EnjoyGameView : SquashView
	{
		[SerializeField] RectTransform _funButtonTransform;
		[SerializeField] RectTransform _noFunButtonTransform;
		[SerializeField] Image _starBackgroundImage;

		[SerializeField] float _entryTransitionTime;

		[SerializeField] Ease _entryAnimationEase = Ease.OutQuad;
		[SerializeField] float _perTopBarEntryDuration = 0.7f;
		[SerializeField] float _perButtonEntryDuration = 0.7f;
		[SerializeField] float _perButtonEntryDurationOffset = 0.2f;

		[SerializeField] Ease _exitAnimationEase = Ease.InQuad;
		[SerializeField] float _perTopBarExitDuration = 0.7f;
		[SerializeField] float _perButtonExitDuration = 0.7f;

		private DisplayQueueDelegate _onClosed;

		public override void UpdateView( object data )
		{
			base.UpdateView(data);
			// data must be a ViewDisplayQueueItem, because the as-cast yields null for any other
			// type and the next line reads from it.
			ViewDisplayQueueItem item = data as ViewDisplayQueueItem;
			_onClosed = item.onClosed;
		}

		void Awake()
		{
			var buttonStates = new TopBarButtonState[]
			{
				TopBarButtonState.OFF,
				TopBarButtonState.CLOSE
			};

			// The two states are sent as one array, so their order is the order the top-bar
			// handler receives them.
			AppHub.eventDispatcher.Dispatch( TopBarEvents.CHANGE_TOP_BAR_STATE, buttonStates );
			AppHub.eventDispatcher.AddListener( TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked );
		}

		void OnDestroy()
		{
			AppHub.eventDispatcher.RemoveListener( TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked );
		}

		public void OnFunButtonClicked()
		{
			AppHub.soundManager.CreateSound( Sounds.ButtonClicked ).Play();
			AppHub.viewManager.EnqueuePreDisplayView( View.RateMeScreen );
			// The block flag is dispatched before the close callback, so it is already set when
			// the display queue moves on.
			AppHub.eventDispatcher.Dispatch( SquashAdEvents.MAIN_MENU_BLOCK, true );
			
			_onClosed.Invoke();
		}

		public void OnNoFunButtonClicked()
		{
			AppHub.soundManager.CreateSound( Sounds.ButtonClicked ).Play();
			ActionData enjoyDialogButtonAction = SquashManifest.Instance.welcomeConfig.enjoyDialogButtonAction;
			AppHub.actionConstructor.PerformAction( enjoyDialogButtonAction );

			_onClosed.Invoke();
		}

		public void OnTopBarButtonClicked( object obj )
		{
			AppHub.soundManager.CreateSound( Sounds.ButtonClicked ).Play();
			var data = obj as TopBarButtonPressData;
			// The version is stored with hasRated so the profile records which build the rating
			// belongs to; SaveBulkStorage then persists both fields in one save.
			AppHub.playerStorage.Profile.data.versionOfRate = Application.version;
				
			AppHub.playerStorage.Profile.data.hasRated = true;
			AppHub.playerStorage.Profile.SaveBulkStorage();
			_onClosed.Invoke();
		}

	}
}
