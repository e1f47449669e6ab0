/*
 * Shows a round's countdown as m:ss text on several labels and as a bar whose width is the
 * remaining share of the total time. Update first plays a two-stage intro that grows the
 * background and then the bar; UpdateRoundTimer resizes the bar only after that.
 * StartPowerupAnimation sets a pause flag and spawns an extra-time object on the bar. After 0.5
 * seconds, Update grows that object while the text counts up. EndPowerupAnimation then plays the
 * closing animations, clears the flag and destroys the object. Full widths are read at Start and
 * read again once layout gives non-zero sizes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using DG.Tweening;

using Jalnodor.Squash;
using Jalnodor.Squash.Game;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

namespace Jalnodor.Squash.Game
{
	public class RoundTimerWidget : MonoBehaviour
	{
		/// <summary>
		/// Read-only views of the powerup state for the code driving the round; the widget itself
		/// only sets and clears the pause flag.
		/// </summary>
		public bool isPaused() { return _pauseTimer; }
		public bool isOnExtraTime() { return _extraTimeTriggered;  }
		public bool didTimeExceedMax() { return _didTimeExceedMax; }
		public float getExtraBleedTime() { return _extraBleedTime; }
		public float getTotalExtraTime() { return _totalExtraTime; }


		[SerializeField]
		List<TextMeshProUGUI> timerLabels;

		[SerializeField]
		RectTransform timerBar;

		[SerializeField]
		RectTransform timerBG;

		[SerializeField]
		Animator _hourglassAnimator;

		[SerializeField]
		GameObject _powerupPrefab;


		/// <summary>
		/// Widths at full length; the bar and background are always sized as fractions of these.
		/// </summary>
		bool _hasDiscoveredTheStartingWidth = false;
		float _maxWidth;
		float _maxBGWidth;

		/// <summary>
		/// Intro state: stage one grows the background, stage two grows the bar, and
		/// _animatingInTimer restarts at each stage.
		/// </summary>
		bool _isAnimatingIn = true;
		bool _isFirstStageAnimation = true;
		float _animatingInTimer = 0.0f;


		bool _pauseTimer = false;
		bool _extraTimeTriggered = false;
		bool _didTimeExceedMax = false;

		bool _isAnimatingExtraTimer = false;
		float _extraBleedTime = 0.0f;				// Time over what would normally be the max
		/// <summary>
		/// Seconds elapsed in the current extra-time growth, capped at the chosen duration.
		/// </summary>
		float _extraTimeAnimationTime = 0.0f;
		float _extraTimeBarWidth = 0.0f;			// Minimum width of the bar the animation should reach
		float _extraTimeDuration = 0.0f;			// length of the extra time earned
		/// <summary>
		/// Growth length in seconds; the short duration is used when the extra time overflows the
		/// round's total.
		/// </summary>
		[SerializeField]
		float EXTRA_TIME_ANIMATION_DURATION = 0.55f;
		[SerializeField]
		float EXTRA_TIME_ANIM_SHORT_DURATION = 0.35f;
		float _extraTimeBeginTime = 0.0f;

		/// <summary>
		/// Sum of all extra time awarded in this widget's life; nothing here resets it.
		/// </summary>
		float _totalExtraTime = 0.0f;
		RectTransform _extraTimeTransform;


		// Use this for initialization
		void Start()
		{
			// Layout may still report zero here; DiscoverStartingWidth retries later.
			_maxWidth = timerBar.GetWidth();
			_maxBGWidth = timerBG.GetWidth();
		}

		/// <summary>
		/// Called with total and remaining seconds. The text always updates, but the bar follows
		/// only after the intro and once widths are known. For example, 45 of 60 seconds gives 75%
		/// of full width.
		/// </summary>
		public void UpdateRoundTimer(float totalTime, float remainingTime)
		{
			// Update text
			ConvertAndDisplayTimerText(remainingTime);


			// Do not update the length while on its intro animation.
			if (_isAnimatingIn)
			{
				return;
			}


			if (!_hasDiscoveredTheStartingWidth)
			{
				DiscoverStartingWidth();

				if (!_hasDiscoveredTheStartingWidth)
				{
					// Still didnt find the width... give up.
					return;
				}
			}

			// Update lengths
			ResizeTimerBar(remainingTime / totalTime);
		}

		/// <summary>
		/// Records widths only once both rects are non-zero, and shows their Images only then.
		/// </summary>
		void DiscoverStartingWidth()
		{
			if (!_hasDiscoveredTheStartingWidth && timerBar.GetWidth() != 0 && timerBG.GetWidth() != 0)
			{
				_maxWidth = timerBar.GetWidth();
				_maxBGWidth = timerBG.GetWidth();

				_hasDiscoveredTheStartingWidth = true;
				timerBar.GetComponent<Image>().enabled = true;
				timerBG.GetComponent<Image>().enabled = true;
			}
		}

		public void Hide()
		{
			timerBar.GetComponent<Image>().enabled = false;
			timerBG.GetComponent<Image>().enabled = false;
		}



		// intro animation for widget based on the starting time.
		//	Ease the spacing of the bar.
		//	Play the intro animation. Once a threshold is surpassed, activate the end animaiton.
		//	Only continue on once the animation is done.



		void Update()
		{
			// Stage one grows the background from 0 to full over 0.25 seconds with the bar empty.
			// Stage two grows the bar from 0 to full over 0.8 seconds, after which
			// UpdateRoundTimer takes over the bar.
			if (_isAnimatingIn)
			{
				float animThreshold = 0.0f;
				if (_isFirstStageAnimation)
				{
					animThreshold = 0.25f;
				}
				else
				{
					animThreshold = 0.8f;
				}

				_animatingInTimer += Time.deltaTime;
				if (_animatingInTimer > animThreshold)
				{
					// need to wait for the animation to complete to come off of extra portion.
					_animatingInTimer = 0.0f;
					// Crossing the threshold snaps the current stage to full size; the timer was
					// reset above, so stage two starts from zero.
					if (_isFirstStageAnimation)
					{
						ResizeTimerBackground(1.0f);
						_isFirstStageAnimation = false;
					}
					else
					{
						ResizeTimerBar(1.0f);
						_isAnimatingIn = false;
						return;
					}
				}

				if (!_hasDiscoveredTheStartingWidth)
				{
					DiscoverStartingWidth();
				}

				if (_isFirstStageAnimation)
				{
					ResizeTimerBackground(_animatingInTimer / animThreshold);
					ResizeTimerBar(0.0f);
				}
				else
				{
					ResizeTimerBackground(1.0f);
					ResizeTimerBar(_animatingInTimer / animThreshold);
				}
			}
			else if (_isAnimatingExtraTimer)
			{
				// The powerup's width grows from 0 to _extraTimeBarWidth while the text counts
				// from the start time up by the awarded time. With a start of 30 and 10 awarded,
				// halfway through shows 35 as 0:35.
				_extraTimeAnimationTime += Time.deltaTime;
				float duration = _didTimeExceedMax ? EXTRA_TIME_ANIM_SHORT_DURATION : EXTRA_TIME_ANIMATION_DURATION;

				if (_extraTimeAnimationTime >= duration)
				{
					_extraTimeAnimationTime = duration;
					_isAnimatingExtraTimer = false;
					// Started by name, so the coroutine must keep this exact method name.
					StartCoroutine("EndPowerupAnimation");
				}
				else
				{
					// resize the time bar
					_extraTimeTransform.SetWidth(_extraTimeBarWidth * (_extraTimeAnimationTime / duration));
					float time = _extraTimeBeginTime + (_extraTimeDuration * (_extraTimeAnimationTime / duration));

					ConvertAndDisplayTimerText(time);
				}
			}
		}

		/// <summary>
		/// Formats seconds as m:ss on every label. 125.7 gives minutes 2 and 125.7 % 120 = 5.7,
		/// shown as 2:05. Values under a minute use the whole value, and negative values under a
		/// minute show 0:00.
		/// </summary>
		private void ConvertAndDisplayTimerText(float remainingTime)
		{
			// Timer label
			int minutes = (int)(remainingTime / 60);
			int seconds = 0;

			if (minutes > 0)
			{
				seconds = (int)(remainingTime % (minutes * 60));
			}
			else
			{
				seconds = (int)Mathf.Max(remainingTime, 0);
			}

			string secondsText = string.Empty + seconds;
			if (seconds < 10)
			{
				// Add zero before. ie 2:03
				secondsText = "0" + secondsText;
			}

			for (int index = 0; index < timerLabels.Count; index++)
			{
				timerLabels[index].text = string.Empty + minutes + ":" + secondsText;
			}
		}

		/// <summary>
		/// Sets the width, then zeroes the left offset and adds the same amount to the right
		/// offset. The rect keeps its new width with its left edge on its left anchor.
		/// </summary>
		private void ResizeTimerBar(float timerLerp)
		{
			timerBar.SetWidth(_maxWidth * timerLerp);

			float deltaWidth = -timerBar.offsetMin.x;


			timerBar.offsetMin = new Vector2(0.0f, timerBar.offsetMin.y);
			timerBar.offsetMax = new Vector2(timerBar.offsetMax.x + deltaWidth, timerBar.offsetMax.y);
			
		}
		
		/// <summary>
		/// Same left-edge pinning as ResizeTimerBar, applied to the background.
		/// </summary>
		private void ResizeTimerBackground(float timerLerp)
		{
			timerBG.SetWidth(_maxBGWidth * timerLerp);

			float deltaWidth = -timerBG.offsetMin.x;
			
			
			timerBG.offsetMin = new Vector2(0, timerBG.offsetMin.y);
			timerBG.offsetMax = new Vector2(timerBG.offsetMax.x + deltaWidth, timerBG.offsetMax.y);
		}

		/// <summary>
		/// Converts a duration to a bar width from its share of the total time, less the bar's left
		/// offset. Full width 400, total 60 and duration 15 give 100 minus offsetMin.x.
		/// </summary>
		public float FindWidthFromTime(float totalTime, float duration)
		{
			// Time to width ratio
			float ratio = duration / totalTime;

			float finalBarWidth = (_maxWidth * ratio) - timerBar.offsetMin.x;
			return finalBarWidth;
		}


		// extra time added to the game.
		public void StartPowerupAnimation(float totalTime, float remainingTime, float additionalTime)
		{
			// Start the hourglass animation
			_hourglassAnimator.Play("Anim_Timer_ExtraTime_PartialSpawn");
			_pauseTimer = true; // Pause timer.

			_extraTimeTriggered = true;
			_extraTimeBeginTime = remainingTime;
			_extraTimeDuration = additionalTime;
			_totalExtraTime += additionalTime;

			GameObject powerupInst = GameObject.Instantiate(_powerupPrefab);
			_extraTimeTransform = (RectTransform)powerupInst.transform;
			_extraTimeTransform.SetParent(timerBar);

			float posX = timerBar.GetWidth() / 2;
			_extraTimeTransform.localPosition = new Vector3(posX, 0, 0);
			_extraTimeTransform.localScale = Vector3.one;

			RoundTimerExtraTimeCircle extraController = powerupInst.GetComponent<RoundTimerExtraTimeCircle>();
			extraController.SetTimerString(additionalTime);


			// If the new remaining time fits within the round's total, the object grows by its
			// share. Otherwise it fills the rest of the bar and the excess is kept: total 60,
			// remaining 55 and 10 added give 65, so 5 seconds bleed over.
			float totalTimeExtra = _extraTimeBeginTime + _extraTimeDuration;
			if (totalTimeExtra < totalTime)
			{
				_extraTimeBarWidth = FindWidthFromTime(totalTime, additionalTime);
			}
			else
			{
				_didTimeExceedMax = true;
				_extraBleedTime = totalTimeExtra - totalTime;
				_extraTimeBarWidth = _maxWidth - timerBar.GetWidth(); // equate the remaining space in the bar.
			}

			StartCoroutine("BeginPowerupAnimation");
		}

		/// <summary>
		/// Delay before Update starts the extra-time growth.
		/// </summary>
		public IEnumerator BeginPowerupAnimation()
		{
			yield return new WaitForSeconds(0.5f);
			_isAnimatingExtraTimer = true;
		}

		/// <summary>
		/// Plays the ending animations, then after 0.5 seconds and one more frame clears the pause
		/// flag and destroys the powerup object. _extraTimeAnimationTime is reset for the next
		/// award.
		/// </summary>
		public IEnumerator EndPowerupAnimation()
		{
			RoundTimerExtraTimeCircle extraController = _extraTimeTransform.gameObject.GetComponent<RoundTimerExtraTimeCircle>();
			extraController.StartEndAnimation();

			if (_didTimeExceedMax)
			{
				_hourglassAnimator.Play("Anim_Timer_ExtraTime_FilledSpin");
			}
			else
			{
				_hourglassAnimator.Play("Anim_Timer_ExtraTime_PartialEnd");
			}

			yield return new WaitForSeconds(0.5f);
			_extraTimeAnimationTime = 0.0f;
			yield return new WaitForEndOfFrame();
			_pauseTimer = false;
			GameObject.Destroy(_extraTimeTransform.gameObject);
		}
	}
}
