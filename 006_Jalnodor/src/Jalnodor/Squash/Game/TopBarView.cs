/*
 * Drives the game's top bar: a left and a right button that slide between an on-screen and an
 * off-screen x, a bar that slides up by its own height to hide, and a title logo that is moved
 * during loading and the intro. Start builds two TopBarButton objects, left at index 0 and right
 * at index 1, and then reacts to dispatcher events: CHANGE_TOP_BAR_STATE applies an array of
 * states by index, HIDE and SHOW slide the bar, and the title events move the logo. A state change
 * first slides a button off and, once that tween ends, brings it back with the icon for the new
 * state unless the state is OFF. Presses from the UI or the Android back key go out as
 * TopBarButtonPressData on BUTTON_PRESSED, and OnDestroy removes every listener that Start added.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// Payload of BUTTON_PRESSED: the state the pressed button was in, and whether it was the right
	/// button (index 1) or the left one (index 0).
	/// </summary>
	public class TopBarButtonPressData
	{
		public TopBarButtonState state;
		public bool rightButtonPressed = true;

		public TopBarButtonPressData(TopBarButtonState bs, bool rightButton)
		{
			this.state = bs;
			this.rightButtonPressed = rightButton;
		}
	}

	/// <summary>
	/// Wraps one top-bar button: its transform, its icon swapper and the two x targets it tweens
	/// between, with timing and easing read from the owning TopBarView.
	/// </summary>
	public class TopBarButton
	{	
		public TopBarButtonState state;
		public RectTransform buttonTrans;
		public SpriteSubstituter buttonSprite;
		/// <summary>
		/// Index 0 is the on-screen position and index 1 the off-screen one; the tweens use only
		/// the x of each.
		/// </summary>
		public Vector3[] _positions = new Vector3[2];
		private TopBarView _topBarView;

		public TopBarButton(RectTransform rt, SpriteSubstituter ss, TopBarView tb, Vector3 onScreen, Vector3 offScreen)
		{
			buttonTrans = rt;
			_positions[0] = onScreen;
			_positions[1] = offScreen;

			// The button starts off screen, and state keeps its default enum value until
			// updateState first changes it.
			rt.localPosition = offScreen;

			buttonSprite = ss;
			_topBarView = tb;
		}

		public void UpdateButtonImage(string spriteName, float scale)
		{
			buttonSprite.imageName = spriteName; 
			buttonSprite.UpdateAssets();
			// An x scale of -1 mirrors the sprite, which lets one arrow image serve both BACK and
			// FORWARD.
			buttonSprite.gameObject.transform.localScale = new Vector3(scale, 1f, 1f);
		}

		public  void updateState(TopBarButtonState newState)
		{
			// Asking for the current state again does nothing: no tween starts and the icon is not
			// swapped.
			if(this.state != newState)
			{
				// Always slides out first, even when the new state is a visible one; AnimComplete
				// then brings the button back with the new icon, so the icon swap happens while
				// the button is off screen.
				this.buttonTrans.DOLocalMoveX(_positions[1].x, _topBarView._buttonEntryDuration).OnComplete(AnimComplete).SetEase(_topBarView._buttonEntryEase);
				// Set before the tween finishes, so AnimComplete reads the latest state; if
				// updateState runs again mid-slide, every pending completion sees that newest
				// state.
				this.state = newState;
			}
		}

		/// <summary>
		/// Second half of a transition: OFF keeps the button at the off-screen x, and every other
		/// state sets its icon and slides to the on-screen x.
		/// </summary>
		private void DoAnimationForState(TopBarButtonState state)
		{
			switch(state)
			{
			case TopBarButtonState.OFF:
				this.buttonTrans.DOLocalMoveX(_positions[1].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);
				
				break;
			case TopBarButtonState.BACK:
				UpdateButtonImage("Generic_MenuArrow", -1f);

				this.buttonTrans.DOLocalMoveX(_positions[0].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);
				break;
			case TopBarButtonState.FORWARD:
				
				UpdateButtonImage("Generic_MenuArrow", 1f);
				
				this.buttonTrans.DOLocalMoveX(_positions[0].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);
				break;
			case TopBarButtonState.HAMBURGER:
				UpdateButtonImage("Generic_HamburgerIcon", 1f);
				
				this.buttonTrans.DOLocalMoveX(_positions[0].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);

				break;
			case TopBarButtonState.OPTIONS:

				UpdateButtonImage("Generic_OptionsIcon", 1f);

				this.buttonTrans.DOLocalMoveX(_positions[0].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);
				
				break;
			case TopBarButtonState.CLOSE:

				UpdateButtonImage("Generic_CloseIcon", 1f);

				this.buttonTrans.DOLocalMoveX(_positions[0].x, _topBarView._buttonEntryDuration).OnComplete(()=>{}).SetEase(_topBarView._buttonEntryEase);
				
				break;
			}
		}

		private void AnimComplete()
		{
			// OFF needs no return trip, because the exit slide already left the button off screen.
			if(this.state != TopBarButtonState.OFF)
			{
				DoAnimationForState(this.state);
			}
		}
	}

	/// <summary>
	/// SquashView calls BeginTransitionIn and BeginTransitionOut, which slide _barTrans and report
	/// the end through OnTransitionComplete.
	/// </summary>
	public class TopBarView : SquashView
	{
		[SerializeField]
		private RectTransform _rightButtonTrans;

		[SerializeField]	
		private SpriteSubstituter _rightButtonSS;

		[SerializeField]
		private RectTransform _leftButtonTrans;

		[SerializeField]
		private SpriteSubstituter _leftButtonSS;

		[SerializeField]
		private Image _titleLogo;

		[SerializeField]
		private RectTransform _titleLoadingPosition;

		[SerializeField]
		private Animator _titleAnimator;

		[SerializeField]
		private float _moveTime;

		/// <summary>
		/// The logo's scene position and scale, captured in Start before SetupIntroState moves it;
		/// MoveTitleTextToTop tweens back to them.
		/// </summary>
		private UnityEngine.Vector3 _initialScale = UnityEngine.Vector3.zero;
		private UnityEngine.Vector3 _initialPosition = UnityEngine.Vector3.zero;

		[SerializeField]
		private float _barTransitionTime = 0.5f;

		[SerializeField]
		private RectTransform _barTrans;

		/// <summary>
		/// Public so that TopBarButton can read the slide duration and easing.
		/// </summary>
		[SerializeField]
		public  float _buttonEntryDuration = 0.2f;
		[SerializeField]
		public  Ease _buttonEntryEase = Ease.OutQuad;

		/// <summary>
		/// Static, so it is shared by every TopBarView; OnHide sets it, and OnShow slides the bar
		/// only while it is set.
		/// </summary>
		public static bool isHidden = true;

		/// <summary>
		/// Title logo tween that MoveTitleOffScreen kills before starting its own.
		/// </summary>
		private Tweener _activeTween;

		private List<TopBarButton> _buttonList = new List<TopBarButton>();

		private bool keepOffScreen;

		/// <summary>
		/// Cleared after a back-key press and set only by FREEMIUM_BUTTON_ENABLED events.
		/// </summary>
		private bool _buttonsEnabled = true;
		
		private void Start()
		{
			// The buttons must exist before any CHANGE_TOP_BAR_STATE or back-key event indexes
			// _buttonList.
			InitButtons();

			AppHub.eventDispatcher.AddListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, BackButtonPressed);
			AppHub.eventDispatcher.AddListener(TopBarEvents.CHANGE_TOP_BAR_STATE, ButtonStateChange);

			AppHub.eventDispatcher.AddListener(TopBarEvents.SHOW_TITLE_TEXT, ShowTitleText);

			AppHub.eventDispatcher.AddListener(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP, MoveTitleTextToTop);
			AppHub.eventDispatcher.AddListener(TopBarEvents.RESET_INTRO_STATE, ResetIntroState);

			AppHub.eventDispatcher.AddListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);
			AppHub.eventDispatcher.AddListener(MenuEvents.LOADING_SCREEN_ERROR, OnForceUpdate);

			// Captured before SetupIntroState overwrites the logo's position and scale.
			_initialPosition = _titleLogo.transform.localPosition;
			_initialScale = _titleLogo.transform.localScale;

			SetupIntroState();

			AppHub.eventDispatcher.AddListener(TopBarEvents.HIDE, OnHide);
			AppHub.eventDispatcher.AddListener(TopBarEvents.SHOW, OnShow);
			AppHub.eventDispatcher.AddListener(MenuEvents.FREEMIUM_BUTTON_ENABLED, SetButtonsEnabled);
		}

		private void OnDestroy()
		{
			Destroy();
		}

		private void Destroy()
		{
			AppHub.eventDispatcher.RemoveListener(BaseEvents.ANDROID_BACK_BUTTON_PRESSED, BackButtonPressed);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.CHANGE_TOP_BAR_STATE, ButtonStateChange);
			
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.SHOW_TITLE_TEXT, ShowTitleText);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP, MoveTitleTextToTop);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.RESET_INTRO_STATE, ResetIntroState);
			
			AppHub.eventDispatcher.RemoveListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);
			AppHub.eventDispatcher.RemoveListener(MenuEvents.LOADING_SCREEN_ERROR, OnForceUpdate);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.HIDE, OnHide);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.SHOW, OnShow);
			AppHub.eventDispatcher.RemoveListener(MenuEvents.FREEMIUM_BUTTON_ENABLED, SetButtonsEnabled);
		}

		/// <summary>
		/// The Android back key acts as whichever button shows BACK, CLOSE or FORWARD, checking the
		/// left one first; HAMBURGER, OPTIONS and OFF are ignored.
		/// </summary>
		private void BackButtonPressed(object obj)
		{
			if(_buttonsEnabled)
			{
				if(_buttonList[0].state == TopBarButtonState.BACK || _buttonList[0].state ==  TopBarButtonState.CLOSE || _buttonList[0].state ==  TopBarButtonState.FORWARD)
				{
					AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play();
					TopBarButtonPressData data = new TopBarButtonPressData(_buttonList[0].state, false);
					AppHub.eventDispatcher.Dispatch(TopBarEvents.BUTTON_PRESSED, data);
					// Unlike the on-screen handlers, the back key blocks all further presses until
					// a FREEMIUM_BUTTON_ENABLED event passes true.
					_buttonsEnabled = false;
				}
				else if(_buttonList[1].state == TopBarButtonState.BACK || _buttonList[1].state ==  TopBarButtonState.CLOSE || _buttonList[1].state ==  TopBarButtonState.FORWARD)
				{
					AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play();
					TopBarButtonPressData data = new TopBarButtonPressData(_buttonList[1].state, true);
					AppHub.eventDispatcher.Dispatch(TopBarEvents.BUTTON_PRESSED, data);
					_buttonsEnabled = false;
				}
			}
		}

		public void SetButtonsEnabled(object data)
		{
			// Unboxing cast, so the event data must be a bool or this throws.
			_buttonsEnabled = (bool)data;
		}

		// RESET ALL BUTTONS TO OFF SCREEN AND TRANSITION OUT
		private void ResetIntroState(object obj)
		{

			// buttons are set to off 
			for(int i = 0; i<_buttonList.Count; i++)
			{
				// Every button slides off, and because the state is OFF, AnimComplete brings
				// neither back.
				_buttonList[i].updateState(TopBarButtonState.OFF);
			}

			// REset the anchored position of the bar 
			_barTrans.anchoredPosition = new UnityEngine.Vector2(0f, 0f);
			// The bar rises by its own height; for example, a bar 120 high ends at anchored y 120.
			UnityEngine.Vector2 finalPos = new Vector2(0,_barTrans.GetHeight());

			_barTrans.DOAnchorPos(finalPos,_barTransitionTime ).SetEase(Ease.Linear).OnComplete(() =>
			                                                                                   {
				_titleAnimator.SetTrigger("HideTopBar");

				// Runs in the completion callback, so the logo and bar are reset only after the
				// slide; SetupIntroState then snaps the bar to anchored y 0 and the logo to y 200.
				SetupIntroState(); // SETUP INTRO STATE AFTER THE ANIMATION IS DONE
			});
		}

		private void SetupIntroState()
		{
			// Parks the logo at local y 200 and scale 1, which is where ShowTitleText's move
			// starts from.
			_titleLogo.transform.localPosition = new Vector3(0f, 200f, 0f);
			_titleLogo.transform.localScale = new Vector3(1f, 1f, 1f);
			_barTrans.anchoredPosition = new Vector2(0f, 0f);
		}

		private void ShowTitleText(object obj)
		{
			_titleAnimator.ResetTrigger("HideTopBar");

			if(_activeTween != null )
			{
				_activeTween = null;
			}
			// make sure hidden first
			
			OnHide(null);

			// The target is the loading marker's y plus half the logo height minus the bar height;
			// a marker at -300, a logo 100 high and a bar 120 high give -300 + 50 - 120 = -370.
			_activeTween = _titleLogo.rectTransform.DOLocalMoveY(_titleLoadingPosition.localPosition.y + _titleLogo.rectTransform.rect.height * 0.5f - _barTrans.GetHeight(), _moveTime).OnComplete(MoveTitleComplete);
		}

		private void MoveTitleComplete()
		{
			if(_activeTween != null)
			{
				_activeTween = null;
			}
			// Tells the loading flow that the title has reached its position.
			AppHub.eventDispatcher.Dispatch(LoadingEvents.FINISHED_TITLE_MOVE);
		}


		/// <summary>
		/// Shared by the forced-update screen and loading errors: the title leaves and the bar
		/// hides.
		/// </summary>
		private void OnForceUpdate(object obj)
		{
			MoveTitleOffScreen();
			OnHide(null);
		}

		private void MoveTitleTextToTop(object obj)
		{
			_titleAnimator.SetTrigger("ShowTopBar");
			// These tweens are not stored in _activeTween, so MoveTitleOffScreen cannot kill them.
			_titleLogo.transform.DOLocalMoveY(_initialPosition.y,_moveTime);
			_titleLogo.transform.DOScale(_initialScale, _moveTime);
		}

		private void MoveTitleOffScreen()
		{
			
			if(_activeTween != null)
			{
				_activeTween.Kill();
			}
			// Uses the same y 200 as SetupIntroState, the logo's off-screen rest point.
			_activeTween = _titleLogo.transform.DOLocalMoveY(200f,_moveTime);
		}

		private void OnHide(object param)
		{
			isHidden = true;

			// Snaps the bar to shown first, so hiding always animates the full height, even when
			// the bar is already hidden.
			_barTrans.anchoredPosition = new Vector2(0f,0f);
			Vector2 finalPos = new Vector2(0,_barTrans.GetHeight());
			_barTrans.DOAnchorPos(finalPos,_barTransitionTime ).SetEase(Ease.Linear);
		}
		
		private void OnShow(object param)
		{
			// Skipped when the bar is already shown, so repeated SHOW events don't restart the
			// tween.
			if(isHidden)
			{
				isHidden = false;
				_barTrans.anchoredPosition = new Vector2(0f,0f);
				_barTrans.DOAnchorPos(Vector2.zero,_barTransitionTime ).SetEase(Ease.Linear);
			}
		}


		public void GUI_RightButtonPressed()
		{
			if(_buttonsEnabled)
			{
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play();
				// Index 1 is the right button, as InitButtons adds them left first.
				TopBarButtonPressData data = new TopBarButtonPressData(_buttonList[1].state, true);
				AppHub.eventDispatcher.Dispatch(TopBarEvents.BUTTON_PRESSED, data);
			}
		}

		public void GUI_LeftButtonPressed()
		{
			if(_buttonsEnabled)
			{
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play();
				// Index 0 is the left button; on-screen presses leave _buttonsEnabled unchanged.
				TopBarButtonPressData data = new TopBarButtonPressData(_buttonList[0].state, false);
				AppHub.eventDispatcher.Dispatch(TopBarEvents.BUTTON_PRESSED, data);
			}
		}


		protected override void BeginTransitionIn()
		{
			// Starts one bar height up, out of view, and slides to y 0.
			_barTrans.anchoredPosition = new Vector2(0f,_barTrans.GetHeight());
			_barTrans.DOAnchorPos(Vector2.zero,_barTransitionTime ).SetEase(Ease.Linear).OnComplete(OnTransitionComplete);
		}
		
		protected override void BeginTransitionOut()
		{
			_barTrans.anchoredPosition = new Vector2(0f,0f);
			Vector2 finalPos = new Vector2(0,_barTrans.GetHeight());
			_barTrans.DOAnchorPos(finalPos,_barTransitionTime ).SetEase(Ease.Linear).OnComplete(OnTransitionComplete);
		}
		
		/// <summary>
		/// Adds the left button, then the right, which fixes the indices 0 and 1 that the press
		/// handlers and ButtonStateChange rely on.
		/// </summary>
		public void InitButtons()
		{
			Vector3 buttonOne = _leftButtonTrans.localPosition;
			Vector3 buttonTwo = _leftButtonTrans.localPosition;

			// The left button hides one width further left; at x -400 with width 80 it rests at
			// -480.
			buttonTwo.x -=  _leftButtonTrans.rect.width;

			_buttonList.Add(new TopBarButton(_leftButtonTrans, _leftButtonSS, this, buttonOne, buttonTwo));

			buttonOne = _rightButtonTrans.localPosition;
			// The right button hides one width plus 3 to the right; x 400 with width 80 gives 483.
			buttonTwo = _rightButtonTrans.localPosition;
			buttonTwo.x +=  _rightButtonTrans.rect.width + 3; // extra 3 because theres a couple of pixels left over 

			_buttonList.Add(new TopBarButton(_rightButtonTrans, _rightButtonSS, this, buttonOne, buttonTwo));
		}

		public void ButtonStateChange(object param)
		{
			// Index 0 sets the left button and 1 the right; an array longer than two throws on
			// _buttonList, and a shorter one leaves the remaining button as it is.
			TopBarButtonState[] states = (TopBarButtonState[])param;
			
			for(int i = 0; i<states.Length; i++)
			{
				_buttonList[i].updateState(states[i]);
			}
		}
	}

}
