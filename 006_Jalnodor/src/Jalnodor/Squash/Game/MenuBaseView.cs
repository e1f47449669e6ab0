/*
 * Builds a scrolling menu screen from a manifest entry, with a stack of top bars (optionally a
 * downloaded banner) above a vertical list of buttons, and animates them in and out with DOTween.
 * On transition in, the manifest menu is copied, then top bars are laid out and parked offscreen,
 * buttons are created and padded, and the visible buttons are parked below the scroll view before
 * coroutines slide everything into place. Completion callbacks count finished tweens in shared
 * counters, and only when a count reaches its target does the menu enable scrolling and
 * interaction or report the exit as complete. Pull-to-refresh reuses the button slide-out and then
 * clears the list for a subclass to refill.
 */
#pragma warning disable 0618 //temp dissable obsolete

using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.Widgets;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Configurations;
using Jalnodor.Download.Services;
using Jalnodor.Download.Responses;
using Jalnodor.Libraries.Magic.MoreFunAdAPI;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.IAP;
using DG.Tweening;

namespace Jalnodor.Squash.Game
{
	public class MenuBaseView : SquashView, IMoreFunAdAPIListener
	{
		/// <summary>
		/// Count of buttons in the inclusive index range found by
		/// GetVisibleBoundsIndicesForButtons, e.g. lower 2 and upper 5 give 4; the int.MaxValue
		/// sentinel set when nothing is visible yields 0.
		/// </summary>
		private int _numVisibleButtons
		{
			get
			{
				if (_visibleButtonsLowerIndex == int.MaxValue || _visibleButtonsUpperIndex == int.MaxValue)
				{
					return 0;
				}

				return _visibleButtonsUpperIndex - _visibleButtonsLowerIndex + 1;
			}
		}

		protected delegate void AnimationComplete();

		[SerializeField]
		private GameObject _bannerPrefab;
		
		[SerializeField]
		private string _manifestKey;
		
		[SerializeField]
		protected RectTransform _verticalListRoot;
		
		[SerializeField]
		protected ScrollRectWithEvents _scrollRect;
		
		[SerializeField]
		private RectTransform _scrollViewTrans;
		
		[SerializeField]
		protected VerticalLayoutGroup _verticalLayoutGroup;
		
		[SerializeField]
		private ContentSizeFitter _contentSizeFitter;
		
		[SerializeField]
		private RectTransform _blankSpaceTrans;
		
		[SerializeField]
		private RectTransform _topAreaTrans;
		
		private List<RectTransform> _topBars = new List<RectTransform>();
		public List<ButtonControllerBase> buttons = new List<ButtonControllerBase>();
		
		[SerializeField]
		private Ease _entryAnimationEase = Ease.OutBack;
		
		[SerializeField]
		private float _perTopBarEntryDuration = 0.3f;
		
		[SerializeField]
		private float _topBarEntryStartDelay = 0.1f;
		
		[SerializeField]
		private float _perButtonEntryDuration = 0.3f;
		
		[SerializeField]
		private float _perButtonEntryDurationOffset = 0.1f;
		
		[SerializeField]
		private float _buttonEntryStartDelay = 0.1f;
		
		private Vector3[] _topBarEndPos;
		private Vector3[] _buttonEndPos;
		
		[SerializeField]
		private Ease _exitAnimationEase = Ease.InOutQuint;
		
		[SerializeField]
		private float _perTopBarExitDuration = 0.4f;
		
		[SerializeField]
		private float _topBarExitStartDelay = 0.05f;
		
		[SerializeField]
		private float _buttonExitStartDelay = 0.05f;
		
		[SerializeField]
		private float _perButtonExitDuration = 0.45f;
		
		[SerializeField]
		private float _screenExitDelay;
		
		[SerializeField]
		private bool _pullToRefresh;
		
		[SerializeField]
		private float _pullToRefreshDistance = 40.0f;
		
		/// <summary>
		/// Anchored Y of the list content recorded when pull-to-refresh is enabled; a drag that
		/// ends far enough below it triggers a refresh.
		/// </summary>
		private float _scrollContentRestPosY = float.MinValue;
		
		private float SCROLL_REST_EPSILON = 0.05f;
		/// <summary>
		/// Set while a refresh slide-out runs so further drag ends cannot start a second one.
		/// </summary>
		private bool _inBouncingState;

		/// <summary>
		/// Number of completion reports OnExitAnimationComplete waits for; 2 matches the top bar
		/// and button slide-outs started by BeginTransitionOut.
		/// </summary>
		protected int _numExitAnimations = 2;
		protected MenuState _menuState;
		private int _numTopBarsDoneSlidingIn;
		private int _numButtonsDoneSlidingIn;

		private int _numTopBarsDoneSlidingOut;
		private int _numButtonsDoneSlidingOut;
		private int _exitAnimationCompleteCount;

		private AnimationComplete _buttonSlideInComplete;
		private AnimationComplete _buttonSlideOutComplete;
		
		/// <summary>
		/// Lower starts at int.MaxValue so _numVisibleButtons reads 0 until the visible range is
		/// measured.
		/// </summary>
		private int _visibleButtonsLowerIndex = int.MaxValue;
		private int _visibleButtonsUpperIndex = int.MinValue;
		protected float heightOfButtons = 0.0f;
		private BannerModel _activeBanner;
		private string _bannerId = string.Empty;
		ActionData bannerAction;

		public virtual void Awake()
		{			
			// Removes the drag listener and resets the rest position; does nothing unless
			// _pullToRefresh is set in the inspector.
			EnablePullToRefresh(false);
		}

		/// <summary>
		/// Instantiates a top bar under the top area, or under this view when none is assigned;
		/// passing false to SetParent keeps the prefab's local layout values rather than its world
		/// position.
		/// </summary>
		protected GameObject AddTopBar(GameObject prefab)
		{
			GameObject gameObj = GameObject.Instantiate(prefab) as GameObject;
			gameObj.name = prefab.name;
			if (_topAreaTrans != null)
			{
				gameObj.transform.SetParent(_topAreaTrans, false);
			}
			else
			{
				gameObj.transform.SetParent(this.gameObject.transform, false);
			}
			_topBars.Add(gameObj.GetComponent<RectTransform>());
			
			return gameObj;
		}

		protected virtual void SetupTopBars(MenuModel menu)
		{
			AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.ON_SCREEN);
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);

			// The banner is added before the stacking loop, so when no other top bar was added
			// earlier it sits at _topBars[0], the slot that the banner code in BeginTransitionIn
			// and ImageDownloadCallback uses.
			if (_activeBanner != null)
			{
				GameObject bannerObject = AddTopBar(_bannerPrefab);
				if (bannerObject.GetComponent<Button>())
				{
					bannerObject.GetComponent<Button>().onClick.AddListener(() =>
					{
						BannerClicked();
					});
				}
			}

			// Stacks bars downward beneath the blank space, each centred on its own height; with
			// blank 100 and bars 80 and 60 tall, the centres are -140 and -210 and totalHeight
			// ends at 140.
			float totalHeight = 0.0f;
			for (int i = 0; i < _topBars.Count; i++)
			{
				RectTransform rt = _topBars[i];
				
				rt.anchoredPosition = new Vector2(0, -(_blankSpaceTrans.GetHeight() + totalHeight + rt.GetHeight() / 2.0f));
				
				totalHeight += rt.GetHeight();
			}
			
			// Setup animations while you want to set things offscreen.
			_topBarEndPos = new Vector3[_topBars.Count];
			// The laid-out positions are saved as tween targets before each bar is moved to an
			// offscreen Y, which SlideOutTopBars also uses as its exit target.
			for (int i = 0; i < _topBars.Count; i++)
			{
				_topBarEndPos[i] = _topBars[i].localPosition;
				_topBars[i].localPosition = new UnityEngine.Vector3(0, (GetHeightOfLayer() + heightOfButtons) / 2f, 0);
			}
			
			// The scroll view gives up the height taken by the bars, e.g. 1000 - 140 leaves 860,
			// and the list root is then placed at minus half the new height.
			float remainingVertSpace = _scrollViewTrans.rect.height - totalHeight;
			_scrollViewTrans.anchoredPosition = new Vector2(0, remainingVertSpace / 2.0f);
		
			_scrollViewTrans.SetHeight(remainingVertSpace);
			
			Vector2 tempScrollViewPos = _verticalListRoot.anchoredPosition;
			tempScrollViewPos.y = _scrollViewTrans.rect.height / -2f;
			_verticalListRoot.anchoredPosition = tempScrollViewPos;
		}

		protected void EnableLayoutAndScrolling(bool enabled)
		{
			_scrollRect.enabled = enabled;
			_verticalLayoutGroup.enabled = enabled;
			_contentSizeFitter.enabled = enabled;
		}
		
		/// <summary>
		/// Forcing a canvas update first makes layout-driven positions current; layout and
		/// scrolling are then disabled so the group cannot snap buttons back while they tween.
		/// </summary>
		protected virtual void SetupButtonSlideInAnimation()
		{
            Canvas.ForceUpdateCanvases();

			EnableLayoutAndScrolling(false);
			
			GetVisibleBoundsIndicesForButtons(ref _visibleButtonsLowerIndex, ref _visibleButtonsUpperIndex);
			
			_buttonEndPos = new Vector3[buttons.Count];
			for (int i = 0; i < buttons.Count; i++)
			{
				// Only buttons that overlap the viewport are parked below it and hidden with input
				// off; the rest stay active and interactive in place because they are never
				// animated.
				if (_visibleButtonsLowerIndex <= i && i <= _visibleButtonsUpperIndex)
				{
					buttons[i].EnableInteraction(false);

					_buttonEndPos[i] = buttons[i].gameObject.transform.localPosition;
					buttons[i].gameObject.transform.localPosition = new Vector3(0, (_scrollViewTrans.rect.height + heightOfButtons) / -2f, 0);
					buttons[i].gameObject.SetActive(false);
				}
				else
				{
					buttons[i].EnableInteraction(true);
					buttons[i].gameObject.SetActive(true);
				}
			}
		}

		protected void ClearButtons()
		{
			heightOfButtons = 0.0f;
			buttons.Clear();
			
			// Also destroys the padding object added by InitButtonScrolling, since it is a child
			// of the same root; Unity defers the actual destruction to the end of the frame.
			foreach (Transform child in _verticalListRoot)
			{
				GameObject.Destroy(child.gameObject);
			}
		}

		protected GameObject AddButton(GameObject prefab)
		{
			GameObject gameObj = GameObject.Instantiate(prefab) as GameObject;
			gameObj.name = prefab.name;
			gameObj.transform.SetParent(_verticalListRoot, false);
			
			// Each button prefab must carry a LayoutElement and a ButtonControllerBase; the
			// running height total feeds the padding calculation and the offscreen positions.
			heightOfButtons += gameObj.GetComponent<LayoutElement>().preferredHeight;

			ButtonControllerBase buttonController = gameObj.GetComponent<ButtonControllerBase>();
			buttons.Add(buttonController);
			
			return gameObj;
		}

		protected virtual void InitializeDynamicButtons(MenuModel menu)
		{
			// A menu that names a store shows that store's active state on the buttons its items name.
			StoreState<CoinStoreItem> store = string.IsNullOrEmpty(menu.storeID) ? null : AppHub.storeFront.CreateActiveStoreState<CoinStoreItem>(menu.storeID);
			// Items whose store entry, matched by buttonData equal to the element key, is inactive
			// are skipped along with all of that element's buttons.
			for (int i = 0; i < menu.elements.Count; i++)
			{
				List<ButtonModel> buttonModels = ButtonFactoryService.GetButtonModelsForKey(menu.elements[i]);
				CoinStoreItem storeItem = store == null ? null : store.products.Find(item => item.buttonData == menu.elements[i]);
				if (storeItem != null && !StoreButtonController.IsStoreButtonActive(storeItem))
				{
					continue;
				}

				// The index restarts for each element and grows only past buttons that are not
				// invisible, so models that are visible, invisible, visible receive 0, 1 and 1.
				int index = 0;
				for (int j = 0; j < buttonModels.Count; j++)
				{
					GameObject prefab = Resources.Load<GameObject>(buttonModels[j].buttonPrefab);
					GameObject button = AddButton(prefab);
					
					ButtonController buttonController = button.GetComponent<ButtonController>();
					buttonController.SetupButton(menu.elements[i], buttonModels[j], PerformButtonAction, index, true);
					if (storeItem != null && buttonController is StoreButtonController)
					{
						((StoreButtonController)buttonController).SetupStoreValues(storeItem);
					}

					if (buttonModels[j].lockButton.GetLockState() != LockState.STATE_INVISIBLE)
					{
						index++;
					}
				}
			}
		}

		/// <summary>
		/// Fills any leftover viewport height with an empty layout element so short lists still
		/// take up the whole scroll area; with 860 height, 10 top and 10 bottom padding, 4 buttons,
		/// spacing 5 and 600 of button height, the element is 220 tall.
		/// </summary>
		protected virtual void InitButtonScrolling()
		{
			if (buttons.Count == 0)
			{
				return;
			}
			
			float remainingSpace = _scrollViewTrans.rect.height;
			remainingSpace -= _verticalLayoutGroup.padding.top;
			remainingSpace -= _verticalLayoutGroup.padding.bottom;
			remainingSpace -= buttons.Count * _verticalLayoutGroup.spacing;
			remainingSpace -= heightOfButtons;

			if (remainingSpace > 0)
			{
				GameObject obj = new GameObject("ScrollPaddingObj", typeof(RectTransform));
				RectTransform paddingObj = obj.GetComponent<RectTransform>();
				paddingObj.SetParent(_verticalListRoot, false);
				
				LayoutElement element = obj.AddComponent<LayoutElement>();
				element.preferredHeight = remainingSpace;
			}
			else
			{
				// When the buttons overflow, the scroll position is reset to 1, the top of the
				// content, once layout has been recomputed.
				Canvas.ForceUpdateCanvases();
				_scrollRect.verticalNormalizedPosition = 1.0f;
			}
		}

		protected virtual void PerformButtonAction(ActionData actionData)
		{
			AppHub.actionConstructor.PerformAction(actionData);
		}
		
		protected virtual void OnButtonPressedDefault(string action)
		{
		}

		/// <summary>
		/// Enabling records the current content Y as the rest position and listens for drag ends;
		/// disabling zeroes it and stops listening.
		/// </summary>
		public void EnablePullToRefresh(bool enable)
		{
			if (!_pullToRefresh)
				return;
			
			if (enable)
			{
				_scrollContentRestPosY = _verticalListRoot.anchoredPosition.y;
				_scrollRect.onEndDrag.AddListener(GUI_OnScrollDragEnd);
			}
			else
			{
				_scrollContentRestPosY = 0;
				_scrollRect.onEndDrag.RemoveListener(GUI_OnScrollDragEnd);
			}
		}
		
		protected void GUI_OnScrollDragEnd(Vector2 value)
		{
			if (!_inBouncingState)
			{
				// With a rest position of 0 and a distance of 40, the content must be released
				// below -40 to count as a pull.
				bool pulledToRefresh = _verticalListRoot.anchoredPosition.y < _scrollContentRestPosY - _pullToRefreshDistance;
				if (pulledToRefresh)
				{
					_inBouncingState = true;
					EnablePullToRefresh(false);
					EnableLayoutAndScrolling(false);
					
					OnPulledToRefreshStart();
					// Layout is already off and the old buttons slide out; their completion clears
					// the list instead of finishing a screen exit.
					StartCoroutine(SlideOutButtons(OnOldButtonsDoneSlidingOut));
				}
			}
		}
		
		protected void OnOldButtonsDoneSlidingOut()
		{
			_scrollRect.verticalNormalizedPosition = 1.0f;
			ClearButtons();
			OnPulledToRefreshButtonsCleared();
			
			_inBouncingState = false;
		}
		
		protected virtual void OnPulledToRefreshStart() { }
		protected virtual void OnPulledToRefreshButtonsCleared() { }
		
		/// <summary>
		/// Takes the lowest and highest Y among the four world-space corners, so rotation or scale
		/// is included in the result.
		/// </summary>
		public static void GetVerticalBounds(RectTransform rt, ref float lowerY, ref float upperY)
		{
			float maxY = float.MinValue;
			float minY = float.MaxValue;
			
			Vector3[] corners = new Vector3[] { new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0, 0, 0) };
			rt.GetWorldCorners(corners);
			for (int i = 0; i < corners.Length; i++)
			{
				if (corners[i].y < minY)
				{
					minY = corners[i].y;
				}
				
				if (corners[i].y > maxY)
				{
					maxY = corners[i].y;
				}
			}
			
			lowerY = minY;
			upperY = maxY;
		}
		
		public virtual void GetVisibleBoundsIndicesForButtons(ref int lowerIndex, ref int upperIndex)
		{
			if (buttons.Count == 0)
			{
				lowerIndex = int.MaxValue;
				upperIndex = int.MaxValue;
				
				return;
			}
			
			float lowerBound = 0;
			float upperBound = 0;
			MenuBaseView.GetVerticalBounds(_scrollViewTrans, ref lowerBound, ref upperBound);
			
			int lowerInstIndex = int.MaxValue;
			int upperInstIndex = int.MaxValue;
			for (int i = 0; i < buttons.Count; i++)
			{
				RectTransform rt = buttons[i].GetComponent<RectTransform>();
				
				float lowerY = 0;
				float upperY = 0;
				MenuBaseView.GetVerticalBounds(rt, ref lowerY, ref upperY);
				
				// A button counts as visible if it lies fully inside the viewport or straddles its
				// lower or upper edge; the first hit sets both indices and later hits only extend
				// the upper one.
				if ((lowerBound <= lowerY && upperY <= upperBound) ||
				    lowerY < lowerBound && lowerBound < upperY ||
				    lowerY < upperBound && upperBound < upperY)
				{
					if (lowerInstIndex == int.MaxValue)
					{
						lowerInstIndex = i;
						upperInstIndex = i;
					}
					else
					{
						upperInstIndex = i;
					}
				}
			}
			
			lowerIndex = lowerInstIndex;
			upperIndex = upperInstIndex;
		}

		public void BannerClicked()
		{
			// Clicks do nothing without an action; otherwise the action runs, a click sound plays
			// and analytics gets the banner id and action name.
			if (bannerAction != null)
			{
				AppHub.actionConstructor.PerformAction(bannerAction);
				AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play();

				AppHub.analyticsManager.BannerClicked(_bannerId, bannerAction.actionName);
			} 
        }

		protected virtual string GetManifestKey()
		{
			return _manifestKey;
		}

		/// <summary>
		/// An unknown manifest key leaves the screen without any setup or animation.
		/// </summary>
		protected override void BeginTransitionIn()
		{
            if (!SquashManifest.Instance.menuDictionary.ContainsKey(GetManifestKey()))
            {
                return;
            }
			MenuModel originalMenu = SquashManifest.Instance.menuDictionary[GetManifestKey()];
			// The element list is copied into a new model so nothing done to it for this screen
			// alters the manifest's own list.
			MenuModel menuModel = new MenuModel();
			menuModel.banner = originalMenu.banner;
			menuModel.storeID = originalMenu.storeID;
			menuModel.showFreemiumbar = originalMenu.showFreemiumbar;
			menuModel.showTopBar = originalMenu.showTopBar;
			menuModel.elements = new List<string>();
			foreach (string button in originalMenu.elements)
			{
				menuModel.elements.Add(button);
			}

			// Order matters: SetupTopBars reads the active banner, InitButtonScrolling needs
			// heightOfButtons from the created buttons, and the slide-in setup measures positions
			// after padding exists.
			_activeBanner = menuModel.GetActiveBanner();
			_menuState = MenuState.TRANS_IN_VIEW;
			SetupTopBars(menuModel);
			InitializeDynamicButtons(menuModel);
			InitButtonScrolling();
			SetupButtonSlideInAnimation();

			if (_activeBanner != null && _activeBanner.bannerUrl != string.Empty)
			{
				if(_activeBanner.bannerAction != null)
				{
					bannerAction = _activeBanner.bannerAction;
				}

				// Inserts the lowercased package name before the file extension, so a path ending
				// in promo.png becomes promo_name.png in the same folder.
				String bannerUrl = SquashManifest.Instance.gameConfigs.GetActiveCDNConfig().baseUrl + _activeBanner.bannerUrl;
				String bannerIdAppendage = bannerUrl.Substring(bannerUrl.LastIndexOf("/") + 1, bannerUrl.LastIndexOf('.') - (bannerUrl.LastIndexOf("/") + 1));
				String bannerFileExtension = bannerUrl.Substring(bannerUrl.LastIndexOf('.'));
				bannerIdAppendage = bannerIdAppendage + "_" + BELTEZA.BELTEZAHub.activePackageName.ToLower();
				bannerUrl = bannerUrl.Substring(0, bannerUrl.LastIndexOf("/") + 1) + bannerIdAppendage + bannerFileExtension;

				Downloader.DownloadImage(bannerUrl, 1, 10.0f, ImageDownloadCallback);

				string actionName = null;
				if(bannerAction != null && bannerAction.actionName != string.Empty)
				{
					actionName = bannerAction.actionName;
				}
				else
				{
					// Without an action name the banner's Button is disabled so it cannot be
					// clicked.
					_topBars[0].GetComponent<Button>().enabled = false;
				}

				_bannerId = _activeBanner.bannerId;
				AppHub.analyticsManager.BannerSeen(AppHub.viewManager.GetViewOnLayer(Layer.Main), _activeBanner.bannerId, bannerUrl, actionName);
			}
			else
			{
				// When there is a banner, top bars slide in only from ImageDownloadCallback after
				// a successful download.
				StartCoroutine(SlideInTopBars());
			}

			// Buttons wait for one entry duration per top bar, e.g. two bars at 0.3 s give 0.6 s,
			// whether or not the bars have moved yet.
			StartCoroutine(SlideInButtonsAfterDelay(_perTopBarEntryDuration * _topBars.Count));
			
			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonPress);
			AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
			AppHub.soundManager.CreateSound(Sounds.MainMenuPianoIn, true).Play();
		}

		protected IEnumerator SlideInButtonsAfterDelay(float delay)
		{
			yield return new WaitForSeconds(delay);
			
			StartCoroutine(SlideInButtons(OnTransitionInComplete));
		}

		protected override void OnTransitionInComplete()
		{
			base.OnTransitionInComplete();
			EnablePullToRefresh(true);
		}

		public void ImageDownloadCallback(ImageDownloadResponse response)
		{
			if(response.success)
			{
				// The sprite spans the whole texture with its pivot at the bottom-left corner, and
				// preserveAspect keeps the banner from stretching to the bar's shape.
				var sprite = Sprite.Create(response.image, new Rect(new Vector2(0.0f, 0.0f), new Vector2(response.image.width, response.image.height)), Vector2.zero);
				_topBars[0].GetComponent<Image>().sprite = sprite;
				_topBars[0].GetComponent<Image>().preserveAspect = true;
				
				StartCoroutine(SlideInTopBars());
			}
		}

		public IEnumerator SlideInTopBars()
		{
			if (_topBars.Count == 0)
			{
				OnTopBarsSlideInComplete();
				yield break;
			}
			
			// Each tween reports to OnTopBarsSlideInComplete, and the stagger delay is skipped
			// after the last bar.
			yield return new WaitForSeconds(0.05f);
			
			for (int i = 0; i < _topBars.Count; i++)
			{
				_topBars[i].DOLocalMoveY(_topBarEndPos[i].y, _perTopBarEntryDuration, false).OnComplete(OnTopBarsSlideInComplete).SetEase(_entryAnimationEase);
				if (i != _topBars.Count - 1)
				{
					yield return new WaitForSeconds(_topBarEntryStartDelay);
				}
			}
		}

		protected virtual void OnTopBarsSlideInComplete()
		{
			_numTopBarsDoneSlidingIn++;
			
			if (_numTopBarsDoneSlidingIn >= _topBars.Count)
			{
			}
		}

		protected virtual void OnTopBarButtonPress(object obj)
		{
			TopBarButtonPressData data = obj as TopBarButtonPressData;
			if (data == null)
			{
				return;
			}
		}

		/// <summary>
		/// Replays the slide-in for the current buttons, e.g. after a refresh refill, and turns
		/// pull-to-refresh back on through OnButtonsAnimationComplete when done.
		/// </summary>
		public void AnimateInButtons()
		{
			if (buttons.Count == 0)
			{
				OnButtonsAnimationComplete();
				return;
			}
			
			EnablePullToRefresh(false);
			
			InitButtonScrolling();
			SetupButtonSlideInAnimation();
			
			StartCoroutine(SlideInButtons(OnButtonsAnimationComplete));
		}

		protected IEnumerator SlideInButtons(AnimationComplete onComplete)
		{
			if (_numVisibleButtons == 0 && onComplete != null)
			{
				onComplete();
				yield break;
			}

			// Stored for OnButtonSlideInComplete, which calls it once every visible button's tween
			// has finished.
			_buttonSlideInComplete = onComplete;
			
			for (int i = _visibleButtonsLowerIndex; i <= _visibleButtonsUpperIndex; i++)
			{
				buttons[i].gameObject.SetActive(true);
				
				// Animate the particular from offscreen to onscreen to its particular position on the grid.
				buttons[i].gameObject.transform.DOLocalMoveY(_buttonEndPos[i].y, _perButtonEntryDuration + _perButtonEntryDurationOffset * i, false).OnComplete(OnButtonSlideInComplete).SetEase(_entryAnimationEase);
				// Later buttons get longer tweens, so with defaults index 3 takes 0.3 + 0.1 * 3 =
				// 0.6 s.
				if (i != buttons.Count - 1)
				{
					yield return new WaitForSeconds(_buttonEntryStartDelay);
				}
			}
		}
		
		protected virtual void OnButtonSlideInComplete()
		{
			_numButtonsDoneSlidingIn++;
			// Only the scroll rect is re-enabled here; the layout group and size fitter stay off,
			// so the tweened positions are kept.
			if (_numButtonsDoneSlidingIn >= _numVisibleButtons)
			{
				_numButtonsDoneSlidingIn = 0;
				_scrollRect.enabled = true;
				for (int i = 0; i < buttons.Count; i++)
				{
					buttons[i].EnableInteraction(true);
				}
				
				_menuState = MenuState.IN_VIEW;
				
				if (_buttonSlideInComplete != null)
				{
					_buttonSlideInComplete();
				}
				_buttonSlideInComplete = null;
			}				
		}
		
		protected virtual void OnButtonsAnimationComplete()
		{
			EnablePullToRefresh(true);
		}

		/// <summary>
		/// Two exits run in parallel and each reports to OnExitAnimationComplete, which ends the
		/// transition once both have arrived.
		/// </summary>
		protected override void BeginTransitionOut()
		{
			AppHub.soundManager.CreateSound(Sounds.MainMenuPianoOut, true).Play();
			
			_scrollRect.enabled = false;
			
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonPress);
			_menuState = MenuState.TRANS_OUT_VIEW;
			StartCoroutine(SlideOutTopBars());
			StartCoroutine(SlideOutButtons(OnExitAnimationComplete));
		}
		
		protected IEnumerator SlideOutButtons(AnimationComplete onComplete)
		{
			_buttonSlideOutComplete = onComplete;

			// The visible range is measured again because the list may have scrolled since it slid
			// in.
			GetVisibleBoundsIndicesForButtons(ref _visibleButtonsLowerIndex, ref _visibleButtonsUpperIndex);
			
			// First deactivate the buttons offscreen.
			for (int i = buttons.Count - 1; i >= 0; i--)
			{
				if (_visibleButtonsLowerIndex > i || i > _visibleButtonsUpperIndex)
				{
					buttons[i].gameObject.SetActive(false);
				}
			}
			
			if (_numVisibleButtons > 0)
			{
				for (int i = _visibleButtonsUpperIndex; i >= _visibleButtonsLowerIndex; i--)
				{
					GameObject buttonObj = buttons[i].gameObject;
					// Kills any tween still running, such as an unfinished slide-in, before
					// starting the exit tween.
					buttonObj.transform.DOKill();
					
					Vector3 endPos = buttonObj.transform.localPosition;
					endPos.y -= GetHeightOfLayer();
					buttonObj.transform.DOLocalMoveY(endPos.y, _perButtonExitDuration, false).OnComplete(OnSlideOutButtonsComplete).SetEase(_exitAnimationEase);
					if (i != 0)
					{
						yield return new WaitForSeconds(_buttonExitStartDelay);
					}
				}
			}

			if (_screenExitDelay > 0f)
			{
				yield return new WaitForSeconds(_screenExitDelay);
			}

			// Have to call this manually, because this operation is also done in several of the other buttons.
			OnSlideOutButtonsComplete();
		}
		
		public void OnSlideOutButtonsComplete()
		{
			_numButtonsDoneSlidingOut++;
			// The target is one more than the visible count because the coroutine also reports
			// once itself, so with no visible buttons that single call completes the slide-out.
			if (_numButtonsDoneSlidingOut >= _numVisibleButtons + 1)
			{
				_numButtonsDoneSlidingOut = 0;
				
				if (_buttonSlideOutComplete != null)
				{
					_buttonSlideOutComplete();
				}
				_buttonSlideOutComplete = null;
			}	
		}
		
		public IEnumerator SlideOutTopBars()
		{
			for (int i = _topBars.Count - 1; i >= 0; i--)
			{
				Vector3 endPos = new Vector3(0, (GetHeightOfLayer() + heightOfButtons) / 2f, 0);
				_topBars[i].DOLocalMoveY(endPos.y, _perTopBarExitDuration, false).OnComplete(OnSlideOutTopBarsComplete).SetEase(_exitAnimationEase);
				if (i != 0)
				{
					yield return new WaitForSeconds(_topBarExitStartDelay);
				}
			}

			// Have to call this manually, because this operation is also done in several of the other buttons.
			OnSlideOutTopBarsComplete();
		}
		
		public void OnSlideOutTopBarsComplete()
		{
			_numTopBarsDoneSlidingOut++;
			// As with buttons, the target counts one tween per bar plus the manual call at the end
			// of SlideOutTopBars.
			if (_numTopBarsDoneSlidingOut >= _topBars.Count + 1)
			{
				_numTopBarsDoneSlidingOut = 0;
				
				OnExitAnimationComplete();
			}
		}
				
		void OnExitAnimationComplete()
		{
			_exitAnimationCompleteCount++;
			// The counter resets after a full exit so the next transition out starts again from
			// zero.
			if (_exitAnimationCompleteCount == _numExitAnimations)
			{
				_exitAnimationCompleteCount = 0;
				_menuState = MenuState.OUT_VIEW;
				OnTransitionOutComplete();
			}
		}

		protected void RemoveButton(ButtonControllerBase button)
		{
			GameObject obj = button.gameObject;
			if (!buttons.Contains(button))
			{
			}
			
			// After removal the layout group is switched back on without forced child heights so
			// the remaining buttons close the gap.
			buttons.Remove(button);
			GameObject.Destroy(obj);
			
			_verticalLayoutGroup.childForceExpandHeight = false;
			_verticalLayoutGroup.enabled = true;
		}
		
		public virtual void OnAdLoaded()
		{
		}

		public virtual void OnAdFailedToLoad()
		{
		}

		public virtual void OnAdShown()
		{
			// Sound stays muted for the whole ad; OnAdDismissed restores it.
			AppHub.soundManager.MuteAllSounds(true);
		}

		public virtual void OnAdDismissed()
		{
			// Sounds are unmuted only when the sound effect mute preference is 0, which is also
			// the value used when the preference is absent.
			int isMute = PlayerPrefs.GetInt(Sounds.PLAYER_PREF_SOUNDEFFECT_MUTE, 0);
			if(isMute == 0)
			{
				AppHub.soundManager.MuteAllSounds(false);
			}
		}

		public virtual void OnAdClicked()
		{
		}

		public virtual void OnRewardedVideoAdLoaded()
		{
		}

		public virtual void OnRewardedVideoAdFailedToLoad()
		{
		}
		
		public virtual void OnRewardedVideoAdFailedToPlay()
		{
		}

		public virtual void OnRewardedVideoAdShown()
		{
		}

		public virtual void OnRewardedVideoAdDismissed()
		{
		}

		public virtual void OnRewardedVideoAdClicked()
		{
		}

		public virtual void OnRewardedVideoAdWillLeaveApplication()
		{
		}

		public virtual void OnRewardedVideoAdShouldReward()
		{
		}

		public virtual void OnAdSkipped(MoreFunAdAPISkipReason reason)
		{
		}

		public virtual void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason)
		{
		}
	}
}
