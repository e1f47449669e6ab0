/*
 * Slides a UI answer panel in and out with DOTween tweens and switches Animator bools for powerup
 * effects. ShowNext stores the letters for the next question. If a panel is already showing,
 * ShowNext first slides it off to the left; otherwise it goes straight to ShowNextComplete.
 * ShowNextComplete invokes the show-next delegate, clears "HelpActive" and calls SlideIn. SlideIn
 * updates the placeholder, waits, drops the panel from above to y = 0, and then invokes the
 * animation-complete delegate. Each delegate is null until its setter is called, and a null
 * delegate is skipped.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    public class AnswerField : MonoBehaviour
    {

        public delegate void AnimationCompleteDelegate();

        [SerializeField]
        private GameObject innerPanelObject;
        [SerializeField]
        private Animator _fieldAnimator;
        [SerializeField]
        private Text placeholder;

        private AnimationCompleteDelegate _animationComplete;
        private AnimationCompleteDelegate _showNextComplete;
        private bool _isShowing;
        private string _upcomingLetters = "A-Z";

        /// <summary>
        /// Puts the panel one full width to the right of its resting x of 0, with y at 0, so it
        /// sits off-screen without animating.
        /// </summary>
        public void Hide()
        {
            innerPanelObject.transform.localPosition = new Vector3(Math.Abs(GetComponent<RectTransform>().rect.width), 0f, 0f);
        }

        void SlideIn()
        {
            if (placeholder != null)
            {
                // With "b" as the letters, the placeholder reads "B…".
                placeholder.text = _upcomingLetters.ToUpper() + "…";
            }
            // This tweens x to its current value, so nothing moves for 0.2 s; the tween serves
            // only as a delay before DelayComplete.
            innerPanelObject.transform.DOLocalMoveX(innerPanelObject.transform.localPosition.x, 0.2f).OnComplete(DelayComplete);
        }

        private void DelayComplete()
        {
            // Jumps the panel up by the value RectTransform.GetHeight returns, so the next tween
            // can drop it down to its resting y of 0.
            innerPanelObject.transform.localPosition = new Vector3(0, innerPanelObject.GetComponent<RectTransform>().GetHeight(), 0f);
            innerPanelObject.transform.DOLocalMoveY(0f, 0.15f).SetEase(Ease.Linear).OnComplete(AnimationComplete);
        }

        public void AnimationComplete()
        {
            if (_animationComplete != null)
            {
                _animationComplete();
            }
        }

        /// <summary>
        /// The first call finds _isShowing false and skips the slide-out. Every later call animates
        /// the current panel off to the left before the next one slides in.
        /// </summary>
        public void ShowNext(string questionLetters)
        {
            _upcomingLetters = questionLetters;
            if (_isShowing)
            {
                innerPanelObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                innerPanelObject.transform.DOLocalMoveX(-Math.Abs(GetComponent<RectTransform>().rect.width), 0.25f).SetEase(Ease.InQuint).OnComplete(ShowNextComplete);
            }
            else
            {
                ShowNextComplete();
            }
            // Set after the branch, so the check above still sees the state from before this call.
            _isShowing = true;
        }

        public void ShowNextComplete()
        {
            if (_showNextComplete != null)
            {
                _showNextComplete();
            }
            EndPowerupAnimation("HelpActive");
            SlideIn();
        }

        public void SetAnimationCompleteDelegate(AnimationCompleteDelegate animationComplete)
        {
            _animationComplete = animationComplete;
        }

        public void SetShowNextCompleteDelegate(AnimationCompleteDelegate showNextComplete)
        {
            _showNextComplete = showNextComplete;
        }

        /// <summary>
        /// Snaps to the resting position, then slides one width to the left. Unlike ShowNext, it
        /// attaches no completion callback.
        /// </summary>
        public void AnimateOut()
        {
            innerPanelObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            innerPanelObject.transform.DOLocalMoveX(-Math.Abs(GetComponent<RectTransform>().rect.width), 0.25f).SetEase(Ease.InQuint);
        }

        public void BeginPowerupAnimation(string powerup)
        {
            _fieldAnimator.SetBool(powerup, true);
        }

        public void EndPowerupAnimation(string powerup)
        {
            _fieldAnimator.SetBool(powerup, false);
        }
    }
}
