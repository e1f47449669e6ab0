using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace Jalnodor.Squash.Game
{
	// Represents The Player Panel Containing the Player Avatars and Player's Timer or Life. No longer uses GridLayoutGroup due to complex animation fulfilment needed.
	class PlayersPanel : UIBehaviour
	{
#region Constants
		// When displaying a panel with 1 player, each element is proportionally larger.
		private const float _singlePlayerScaler = 1.25f;
#endregion

#region Public Members
		// Configurable Members
		public int numAvatars = 2;
		/// <summary>
		/// Both percentages are fractions of finalHeight and sum to 1 by default. With finalHeight
		/// 200, avatars get 140 and status objects 60. A single player multiplies these by 1.25,
		/// giving 175 and 75, which exceeds finalHeight.
		/// </summary>
		public float avatarHeightPercentage = 0.7f;
		public float statusHeightPercentage = 0.3f;

		// Idea Power Up members
		public bool ideaDialogBoxCreated = false;

		// Prefabs
		public GameObject avatarPrefab;
		public GameObject timerPrefab;
		public GameObject livesPrefab;
		public GameObject ideaDialogPrefab;

		// Play Mode
		public PlayModeEnum playMode;

		// The Panel that represents the section used to display avatars. Everything will be added to this view.
		public GameObject content;

		// The RectTransform of the complete panel.
		private RectTransform compositeViewTrans;
#endregion

#region Private Members
		// These elements of the avatar's view are added to the column to space out avatars evenly.
		private RectTransform[] xLayoutAvatarRects;

		// These elements will be placed below avatars in respecitive index locations.
		private RectTransform[] xLayoutStatusRects;

		// List of Timers/lives that represent progress for the player.
		private List<AvatarTimerWidget> _statusObjects = new List<AvatarTimerWidget>();

		// The final height that the Players Panel will have to adhere to.
		private float finalHeight;

		// Colors assigned to the player progress objects for each player.
		public List<Color> playerProgressCircleColors;
		public List<Color> playerProgressTextColors;

		// The initial and final positions of the elements when displaying and
		// animating out the Avatars for the Idea Mechanic
		private float avatarStartPositionY;
		private float statusStartPositionY;
		private int avatarAnimationCompletionIndex = 0;

		// The inverval between the animation of each avatar.
		[SerializeField]
		private float nextAvatarDelay = 0.3f;

		// Interval between the animation of the status object.
		[SerializeField]
		private float statusObjectDelay = 0.1f;

		// The speed at which the avatar will animate in transitioning to Idea Dialog Box.
		[SerializeField]
		private float avatarAnimationSpeed = 0.6f;

		// The speed at which the status object will animate in transitioning to Idea Dialog Box.
		[SerializeField]
		private float statusObjectAnimationSpeed = 0.6f;

		// The speed at which the Idea Dialog Box will animate in and out.
		[SerializeField]
		private float ideaDialogAnimationSpeed = 0.6f;

		// The animation ease used to animate objects in and out.
		[SerializeField]
		private DG.Tweening.Ease ideaAnimationEase = DG.Tweening.Ease.InQuad;

		// The game object reference to the instantiated Idea Dialog Box.
		private GameObject ideaDialog;

		// Assigns current idea to class member
		private string currentIdea = string.Empty;

		// Current state of the idea power up
		private IdeaPowerUpStateEnum ideaPowerUpState;

		// Delegate type for action that performs actions based on animation completion.
		public delegate void AnimationCompleteDelegate();

		// Private Delegate action for the idea dialog animation completion.
		private AnimationCompleteDelegate _ideaAnimationComplete;

		// Dictionary to keep track of the usage of player progress for actions.
		private Dictionary<int, int> _playerProgressPreviousState = new Dictionary<int, int>();

		// The states that the Idea Power Up mechanic will roll through.
		private enum IdeaPowerUpStateEnum
		{
			HIDDEN,			// When the mechanic is not in use.
			ANIMATING_IN,	// When the Idea Dialog is animating in.
			VISIBLE,		// When the Idea Dialog is shown and dismissable.
			ANIMATING_OUT	// When the Idea Dialog is animating out.
		}
#endregion

#region Methods
		// Sets the final height that the Players Panel will use.
		public void SetFinalHeight(float h)
		{
			finalHeight = h;
		}

		// Gets the view width for the Players Panel.
		private float GetViewWidth() {
			// Returns 0 until ComputeLayout has assigned compositeViewTrans, and never returns a
			// negative width.
			if (compositeViewTrans == null) return 0;
			if (compositeViewTrans.GetWidth() < 0) return 0;
			return compositeViewTrans.GetWidth();
		}

		// Adds a prefab to the hierarchy in a defined parent object.
		private GameObject AddPrefab(GameObject prefab, string name) {
			// SetParent keeps world position by default, so the local scale is reset to one
			// afterwards to undo any scale inherited from the new parent.
			GameObject gObj = GameObject.Instantiate(prefab);
			gObj.name = name;
			gObj.transform.SetParent(content.transform);
			var rectTransformObject = gObj.GetComponent<RectTransform>();
			rectTransformObject.localScale = Vector3.one;
			return gObj;
		}

		// Ensures elements are placed evenly either on the position indicated by 'True' or 'False' in the useX variable.
		private void GenerateUniformLayoutFromCenter(bool useX, RectTransform parentRect, params RectTransform[] childRects) {
			// Centres children in equal slices around the parent's pivot. For a width of 600 and 3
			// children, each slice is 200 and the children sit at -200, 0 and 200.
			float parentValue = parentRect.GetWidth();
			if (!useX) {
				parentValue = parentRect.GetHeight();
			}
			// A stretched rect can report a negative size, so the absolute value is used.
			parentValue = System.Math.Abs(parentValue);
			float sliceWidth = parentValue / childRects.Length;
			
			float firstComponentPosition = parentValue / -2;
			firstComponentPosition += sliceWidth / 2;
			
			for (int i = 0; i < childRects.Length; ++i) {
				Vector3 newChildPosition = childRects[i].localPosition;
				if (useX) {
					newChildPosition.x = firstComponentPosition;
				} else {
					newChildPosition.y = firstComponentPosition;
				}
				childRects[i].localPosition = newChildPosition;
				firstComponentPosition += sliceWidth;
			}
		}

		// Ensures elements are placed evenly, starting from the top.
		private void GenerateUniformLayoutFromTop(RectTransform parentRect, params RectTransform[] childRects) {
			float parentHeight = parentRect.GetHeight();
			float firstComponentPosition = parentHeight / 2;
			
			float childHeights = 0f;
			for (int i = 0; i < childRects.Length; ++i) {
				childHeights += childRects[i].GetHeight();
			}
			// Leftover height is split evenly, half above and half below each child. For a height
			// of 200 and children of 140 and 60, the spacing is 0 and the centres land at 30 and
			// -70.
			float availableHeightAfterChildren = parentHeight - childHeights;
			float spaceBetweenChildren = availableHeightAfterChildren / childRects.Length;
			// When the children are taller than the parent, the spacing is clamped to 0 so the
			// children overflow at the bottom rather than overlap.
			if (spaceBetweenChildren < 0) spaceBetweenChildren = 0;

			for (int i = 0; i < childRects.Length; ++i) {
				firstComponentPosition -= (childRects[i].GetHeight() + spaceBetweenChildren) / 2;
				Vector3 p = childRects[i].localPosition;
				p.y = firstComponentPosition;
				childRects[i].localPosition = p;
				firstComponentPosition -= (childRects[i].GetHeight() + spaceBetweenChildren) / 2;
			}
		}

		// Ensures elements are placed evenly starting with the left image.
		private void GenerateLayoutForSinglePlayer(RectTransform parentRect, params RectTransform[] childRects) {
			// Places the children side by side on the centre line with the avatar left and the
			// status right. For a width of 600 the x values are -150 and 150.
			float parentValue = parentRect.GetWidth();
			parentValue = System.Math.Abs(parentValue);
			float sliceWidth = parentValue / childRects.Length;
			
			float firstComponentPosition = parentValue / -2;
			firstComponentPosition += sliceWidth / 2;
			
			for (int i = 0; i < childRects.Length; ++i) {
				Vector3 newChildPosition = childRects[i].localPosition;
				newChildPosition.x = firstComponentPosition;
				newChildPosition.y = 0f;
				childRects[i].localPosition = newChildPosition;
				firstComponentPosition += sliceWidth;
			}
		}

		// Instantiate Avatars.
		private void InitAvatars() {
			LayoutElement le;
			// The preferred height is captured only when the LayoutElement is first added; an
			// existing one is left unchanged.
			if (base.gameObject.GetComponent<LayoutElement>() == null) {
				le = base.gameObject.AddComponent<LayoutElement>();
				le.preferredHeight = base.gameObject.GetComponent<RectTransform>().GetHeight();
			} else {
				le = base.gameObject.GetComponent<LayoutElement>();
			}
			// Call this once per panel: every call instantiates new avatars and appends to
			// _statusObjects.
			xLayoutAvatarRects = new RectTransform[numAvatars];
			var actualHeight = finalHeight * avatarHeightPercentage;
			for (int i = 0; i < numAvatars; ++i) {
				GameObject avatar = AddPrefab(avatarPrefab, "Avatar"+i);
				xLayoutAvatarRects[i] = avatar.GetComponent<RectTransform>();
				if (numAvatars > 1) {
					this.GetAvatarView(i).SetSize(actualHeight);
				} else {
					this.GetAvatarView(i).SetSize(actualHeight * _singlePlayerScaler);
				}
			}
			
			xLayoutStatusRects = new RectTransform[numAvatars];
			var actualHeight2 = finalHeight * statusHeightPercentage;
			for (int i = 0; i < numAvatars; ++i) {
				GameObject status = null;
				if (playMode == PlayModeEnum.LIVES) {
					status = AddPrefab(livesPrefab, "Lives"+i);
				} else {
					status = AddPrefab(timerPrefab, "Timer"+i);
				}
				xLayoutStatusRects[i] = status.GetComponent<RectTransform>();
				if (numAvatars > 1) {
					xLayoutStatusRects[i].SetHeight(actualHeight2);
					// Status objects are square, with width equal to height.
					xLayoutStatusRects[i].SetWidth(actualHeight2);
				} else {
					xLayoutStatusRects[i].SetHeight(actualHeight2 * _singlePlayerScaler);
					xLayoutStatusRects[i].SetWidth(actualHeight2 * _singlePlayerScaler);
				}

				var timerWidget = status.GetComponent<AvatarTimerWidget>();
				_statusObjects.Add(timerWidget);
				// Colour lists may be shorter than numAvatars; missing entries keep the prefab
				// colours.
				if (i < playerProgressCircleColors.Count) {
					timerWidget.radialProgressIndicator.color = playerProgressCircleColors[i];
				}
				if (i < playerProgressTextColors.Count) {
					timerWidget.questionsAnsweredLabel.color = playerProgressTextColors[i];
				}
			}
		}
		
		// Arranges the layout of the avatars and their status objects.
		public void ComputeLayout() {
			// finalHeight must be set through SetFinalHeight before this call, because InitAvatars
			// sizes everything from it.
			compositeViewTrans = content.GetComponent<RectTransform>();
			InitAvatars();
			RectTransformExtensions.SetHeight(compositeViewTrans, finalHeight);

			if (numAvatars == 1) {
				this.GenerateLayoutForSinglePlayer(compositeViewTrans, xLayoutAvatarRects[0], xLayoutStatusRects[0]);
			} else {
				// The x pass runs for both rows first. The y pass then stacks each avatar above
				// its status and leaves x untouched.
				GenerateUniformLayoutFromCenter(true, compositeViewTrans, xLayoutAvatarRects);
				GenerateUniformLayoutFromCenter(true, compositeViewTrans, xLayoutStatusRects);
				
				for (int i = 0; i < numAvatars; ++i) {
					GenerateUniformLayoutFromTop(compositeViewTrans, xLayoutAvatarRects[i], xLayoutStatusRects[i]);
				}
			}
		}

		// Gets a specific avatar view.
		public AvatarView GetAvatarView(int playerIndex) {
			// Valid only after ComputeLayout, for indices below numAvatars.
			return xLayoutAvatarRects[playerIndex].GetComponentInChildren<AvatarView>();
		}

		// Set the player progress.
		public void SetPlayerQuestionProgress(int playerIndex, int answeredQuestions, int numberOfQuestions) {
			if (playerIndex < _statusObjects.Count) {
				// A repeated call with an unchanged count returns before any sound, analytics or
				// animation runs.
				if (_playerProgressPreviousState.ContainsKey(playerIndex) && _playerProgressPreviousState[playerIndex] == answeredQuestions) {
					// Avoid multiple methods calling this last one that would overwrite answer count.
					return;
				}
				if (answeredQuestions == numberOfQuestions) {
					// Index 0 is treated as the local player; every other index counts as an
					// opponent.
					if (playerIndex == 0) {
						AppHub.soundManager.CreateSound(Sounds.PlayerAnswerFull).Play(false);
					} else {
						AppHub.soundManager.CreateSound(Sounds.OpponentAnswerFull).Play(false);
					}
				} else {
					if (playerIndex == 0) {
						AppHub.soundManager.CreateSound(Sounds.PlayerAnswered).Play(false);
					} else {
						AppHub.soundManager.CreateSound(Sounds.OpponentAnswered).Play(false);
					}
				}

				if (playerIndex != 0) {
					// The player index is the opponent's index in opponentRecordings, whose index 0 is the local player.
					AppHub.analyticsManager.OpponentAnswered(playerIndex, answeredQuestions, AppHub.userInfoManager.IsUserAFriend(MatchManager.Instance.currentGameModel.GetPlayerUserIDByIndex(playerIndex)));
				}

				_statusObjects[playerIndex].questionsAnsweredLabel.text = string.Empty + answeredQuestions;
				// A total of zero hides the ring with a transparent colour instead of dividing by
				// zero.
				if (numberOfQuestions == 0) {
					_statusObjects[playerIndex].radialProgressIndicator.color = new Color(0f, 0f, 0f, 0f);
				} else {
					// The ring flashes white, then tweens back to its current colour while filling
					// over 0.35s. For 3 of 5 answered, the fill is 0.6.
					var finalColor = _statusObjects[playerIndex].radialProgressIndicator.color;
					var initalColor = _statusObjects[playerIndex].radialProgressIndicator.color;
					_statusObjects[playerIndex].radialProgressIndicator.color = new Color(1f, 1f, 1f, 1f);

					var seq = DG.Tweening.DOTween.Sequence();
					seq.Append(_statusObjects[playerIndex].radialProgressIndicator.DOFillAmount((float)answeredQuestions / (float)numberOfQuestions, 0.35f))
					.Join(_statusObjects[playerIndex].radialProgressIndicator.DOColor(finalColor, 0.35f));
					_statusObjects[playerIndex].GetComponent<Animator>().SetTrigger("ScoreAdded");
				}
				if (!_playerProgressPreviousState.ContainsKey(playerIndex)) {
					_playerProgressPreviousState.Add(playerIndex, answeredQuestions);
				}
				_playerProgressPreviousState[playerIndex] = answeredQuestions;
			}
		}

		/// <summary>
		/// Idea power up methods
		/// </summary>
		public void ShowIdeaDialog(string idea)
		{
			// A new idea is accepted only from HIDDEN; in any other state the call changes only
			// ideaDialogBoxCreated.
			if (ideaPowerUpState == IdeaPowerUpStateEnum.HIDDEN)
			{
				currentIdea = idea;
				ideaPowerUpState = IdeaPowerUpStateEnum.ANIMATING_IN;
				StartCoroutine(AnimateAvatarsOut(true));
			}
			ideaDialogBoxCreated = true;
		}

		public void HideIdeaDialog()
		{
			// If we can hide the dialog, change state to animating out and animate out dialog
			if (ideaPowerUpState == IdeaPowerUpStateEnum.VISIBLE)
			{
				ideaPowerUpState = IdeaPowerUpStateEnum.ANIMATING_OUT;
				AnimateOutIdeaDialog();
			}
		}

		/// <summary>
		/// Skips the VISIBLE check, so ideaDialog must already have been instantiated.
		/// </summary>
		public void HideIdeaDialogNotVisible()
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play(false);
			ideaPowerUpState = IdeaPowerUpStateEnum.ANIMATING_OUT;
			AnimateOutIdeaDialog();
			ideaDialogBoxCreated = false;
		}

		public void SetIdeaAnimiateInCompleteDelegate(AnimationCompleteDelegate animationComplete)
		{
			// Invoked without a null check when the dialog finishes animating in, so it must be
			// set before ShowIdeaDialog.
			_ideaAnimationComplete = animationComplete;
		}

		/// <summary>
		/// Animation Functions for Idea Dialog.
		/// </summary>
		private IEnumerator AnimateAvatarsIn()
		{
			// Avatars start nextAvatarDelay apart.
			for(int i = 0; i < xLayoutAvatarRects.Length; i++)
			{
				StartCoroutine(AnimateAvatarIn(i));
				yield return new WaitForSeconds(nextAvatarDelay);
			}
		}

		private IEnumerator AnimateAvatarIn(int avatarIndex)
		{
			Vector2 newAvatarPos = xLayoutAvatarRects[avatarIndex].anchoredPosition;
			Vector2 newStatusPos = xLayoutStatusRects[avatarIndex].anchoredPosition;

			// The start Y fields are shared and hold the last avatar's values. This relies on
			// every avatar and every status sharing one Y, which the layout gives them.
			newAvatarPos.y = this.avatarStartPositionY;
			newStatusPos.y = this.statusStartPositionY;

			// Coming back, the status moves first and the avatar follows after statusObjectDelay;
			// going out uses the reverse order.
			DG.Tweening.DOTween.Sequence()
				.Append(xLayoutStatusRects[avatarIndex].DOAnchorPos(newStatusPos, statusObjectAnimationSpeed))
				.SetEase(ideaAnimationEase);

			yield return new WaitForSeconds(statusObjectDelay);
			
			DG.Tweening.DOTween.Sequence ()
				.Append(xLayoutAvatarRects [avatarIndex].DOAnchorPos (newAvatarPos, avatarAnimationSpeed))
				.SetEase(ideaAnimationEase);
			// The shared counter reaches the avatar count when the last tween starts, not when it
			// ends. At that point the state returns to HIDDEN.
			this.avatarAnimationCompletionIndex += 1;
			if (this.avatarAnimationCompletionIndex == xLayoutAvatarRects.Length)
			{
				ideaPowerUpState = IdeaPowerUpStateEnum.HIDDEN;
				this.avatarAnimationCompletionIndex = 0;
			}
				
		}

		private IEnumerator AnimateAvatarsOut(bool isLeaving)
		{
			for(int i = 0; i < xLayoutAvatarRects.Length; i++)
			{
				StartCoroutine(AnimateAvatarOut(i));
				yield return new WaitForSeconds(nextAvatarDelay);
			}
		}

		private IEnumerator AnimateAvatarOut(int avatarIndex)
		{
			Vector2 outAvatarPos = xLayoutAvatarRects[avatarIndex].anchoredPosition;
			Vector2 outStatusPos = xLayoutStatusRects[avatarIndex].anchoredPosition;
			
			this.avatarStartPositionY = outAvatarPos.y;
			this.statusStartPositionY = outStatusPos.y;
			
			// finalHeight is used as the off-panel Y; the dialog starts and exits at the same
			// height.
			outAvatarPos.y = this.finalHeight;
			outStatusPos.y = this.finalHeight;
			
			DG.Tweening.DOTween.Sequence()
				.Append(xLayoutAvatarRects[avatarIndex].DOAnchorPos(outAvatarPos, avatarAnimationSpeed))
				.SetEase(ideaAnimationEase);
			
			yield return new WaitForSeconds(statusObjectDelay);
			
			DG.Tweening.DOTween.Sequence()
				.Append(xLayoutStatusRects[avatarIndex].DOAnchorPos(outStatusPos, statusObjectAnimationSpeed))
				.SetEase(ideaAnimationEase);
			
			this.avatarAnimationCompletionIndex += 1;
			if (this.avatarAnimationCompletionIndex == xLayoutAvatarRects.Length)
			{
				// The counter is reset so the later in pass can count from zero again.
				this.AnimateInIdeaDialog();
				this.avatarAnimationCompletionIndex = 0;
			}
			
		}

		private void AnimateInIdeaDialog()
		{
			RectTransform dialog = CreateIdeaDialogBox();
			
			DG.Tweening.DOTween.Sequence()
				.Append(dialog.DOAnchorPos(Vector2.zero, ideaDialogAnimationSpeed))
				.SetEase(ideaAnimationEase)
				.OnComplete(() => {
					IdeaDialogBox ideaBox = ideaDialog.GetComponent<IdeaDialogBox>();
					// Subscribed on each show and removed when the dialog hides, so only one
					// handler is attached per cycle.
					ideaBox.onClicked += IdeaBoxCloseButtonClicked;
					ideaPowerUpState = IdeaPowerUpStateEnum.VISIBLE;
					_ideaAnimationComplete();
				});
		}

		private void AnimateOutIdeaDialog()
		{
			AppHub.soundManager.CreateSound(Sounds.MenuTransitionSmall).Play(false);
			RectTransform ideaDialogTransform = ideaDialog.transform as RectTransform;
			
			// Only y changes; x keeps the dialog's current local position.
			Vector3 outDialogPos = ideaDialog.transform.localPosition;
			outDialogPos.y = finalHeight;
			
			DG.Tweening.DOTween.Sequence()
				.Append(ideaDialogTransform.DOAnchorPos(outDialogPos, ideaDialogAnimationSpeed))
				.SetEase(ideaAnimationEase)
				.OnComplete(() => {
					IdeaDialogBox ideaBox = ideaDialog.GetComponent<IdeaDialogBox>();
					ideaBox.onClicked -= IdeaBoxCloseButtonClicked;
					StartCoroutine(AnimateAvatarsIn());
				});
		}

		public void IdeaBoxCloseButtonClicked()
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play(false);
			this.HideIdeaDialog();
		}

		private RectTransform CreateIdeaDialogBox()
		{
			RectTransform ideaDialogTransform = null;

			// The dialog is instantiated once and then reused on later shows.
			if (ideaDialog == null)
			{
				ideaDialog = GameObject.Instantiate(ideaDialogPrefab);
				ideaDialog.name = ideaDialogPrefab.name;
				// Parented to the panel itself rather than to content, keeping prefab local
				// values, then parked at y = finalHeight above the view.
				ideaDialog.transform.SetParent(gameObject.transform, false);
				ideaDialogTransform = ideaDialog.transform as RectTransform;
				
				Vector3 outDialogPos = ideaDialog.transform.localPosition;
				outDialogPos.y = finalHeight;
				ideaDialog.transform.localPosition = outDialogPos;

				IdeaDialogBox ideaBox = ideaDialog.GetComponent<IdeaDialogBox>();
				ideaBox.SetIdea(currentIdea);
			}
			else
			{
				ideaDialogTransform = ideaDialog.transform as RectTransform;
				ideaDialog.GetComponent<IdeaDialogBox>().SetIdea(currentIdea);
			}

			ideaDialogBoxCreated = true;
			return ideaDialogTransform;
		}
#endregion
	}
}
