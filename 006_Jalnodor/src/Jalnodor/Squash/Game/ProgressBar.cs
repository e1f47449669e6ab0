/*
 * Animates a loading bar made of a background and a fill. Update runs a per-frame state machine:
 * it waits for layout to give both rects a width, widens the background in, moves the fill toward
 * a target fraction, then fades both images out. Each phase raises FINISHED_PROGRESS_BAR_DISPLAY
 * when it ends. SetupProgressBar builds cumulative step thresholds, and UpdateProgressBar sets the
 * target from a step index. The loading screen opens the phases by calling ScaleIn,
 * FinishedSplashAnimation and FadeOut in that order.
 */
using Jalnodor.Squash.Services;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game {
    public class ProgressBar : MonoBehaviour {
        [SerializeField]
        private RectTransform progressBar;

        [SerializeField]
        private RectTransform progressBG;

        [SerializeField]
        private float _displayScaleInSpeed;

        [SerializeField]
        private float _fadeOutTime;
        private bool _fadeOut;

        [SerializeField]
        private float _speedIncrease;
        /// <summary>
        /// Fill advance per frame. It grows by _speedIncrease with each accepted target and resets
        /// to 0 once the fill reaches its target.
        /// </summary>
        private float _speed;
        private bool _startScaleIn;
        private bool _canUpdateBar;
        private bool _initialLoadInSequence = true;
        private bool _allDone;
        private bool _hasDiscoveredTheStartingWidth;

        private float _maxWidth;
        private float _maxBGWidth;

        private float _currentBarPercentage;
        private float _downloadedPercentage;
        /// <summary>
        /// Scale-in uses this from 0 to 1, and fade-out uses it for the seconds elapsed up to
        /// _fadeOutTime.
        /// </summary>
        private float _transitionPercentage;

        /// <summary>
        /// Running totals: setting up 0.2, 0.3 and 0.5 stores 0.2, 0.5 and 1.0.
        /// </summary>
        private List<float> _percentageValues;
        private int _currentPercentageLevel;

        private Image _progressBGImage;
        private Image _progressBarImage;

        public void SetupProgressBar(float percentageAdded) {
            if (_percentageValues == null) {
                    _percentageValues = new List<float>();
                }
                float previousValue = 0f;
                if (_percentageValues.Count > 0) {
                    previousValue = _percentageValues[_percentageValues.Count - 1];
                }
                _percentageValues.Add(percentageAdded + previousValue);
            }

        public void UpdateProgressBar(int index, float percentOfStep = 1f) {
            // Calls for a step whose threshold is below the current target are ignored. With
            // thresholds 0.2, 0.5 and 1.0, index 1 at 0.5 targets 0.2 + 0.3 × 0.5 = 0.35.
            if (_downloadedPercentage <= _percentageValues[index]) {
                if (index > 0) {
                    float percentOfRange = (_percentageValues[index] - _percentageValues[index - 1]) * percentOfStep;
                    _downloadedPercentage = _percentageValues[index - 1] + percentOfRange;
                } else {
                    _downloadedPercentage = _percentageValues[index] * percentOfStep;
                }
                _speed += _speedIncrease;
            }
        }


        private void DiscoverStartingWidth() {
            // Widths are zero until layout has run, so this retries each frame. The measured sizes
            // become the full widths, and both bars then collapse to zero.
            if (!_hasDiscoveredTheStartingWidth && progressBar.GetWidth() != 0 && progressBG.GetWidth() != 0) {
                _maxWidth = progressBar.GetWidth();
                _maxBGWidth = progressBG.GetWidth();
                _hasDiscoveredTheStartingWidth = true;
                progressBar.GetComponent<Image>().enabled = true;
                progressBG.GetComponent<Image>().enabled = true;
                progressBar.SetWidth(0);
                progressBG.SetWidth(0);
                _progressBGImage = progressBG.GetComponent<Image>();
                _progressBarImage = progressBar.GetComponent<Image>();
            }
        }

        public void ScaleIn() {
            _transitionPercentage = 0;
            _startScaleIn = true;
        }

        public void FadeOut()
        {
            _transitionPercentage = 0;
            _fadeOut = true;
        }

        public void FinishedSplashAnimation() {
            _canUpdateBar = true;

        }

        public void Update() {
            if (!_hasDiscoveredTheStartingWidth) {
                DiscoverStartingWidth();
                return;
            }

            if (_allDone)
                return;

            if (_initialLoadInSequence && _startScaleIn) {
                // Grows by a fixed amount per frame rather than by elapsed time, so the scale-in
                // length depends on frame rate.
                _transitionPercentage += _displayScaleInSpeed;
                if (_transitionPercentage >= 1.0f) {
                    _transitionPercentage = 1.0f;
                    _initialLoadInSequence = false;
                    AppHub.eventDispatcher.Dispatch(LoadingEvents.FINISHED_PROGRESS_BAR_DISPLAY);
                }
                progressBG.SetWidth(_maxBGWidth * _transitionPercentage);
            }
            else if (_fadeOut)
            {
                _transitionPercentage += Time.deltaTime;
                if (_transitionPercentage >= _fadeOutTime)
                {
                    _transitionPercentage = _fadeOutTime;
                    AppHub.eventDispatcher.Dispatch(LoadingEvents.FINISHED_PROGRESS_BAR_DISPLAY);
                    // From now on Update returns at once.
                    _allDone = true;
                }

                Color color = _progressBGImage.color;
                color.a = 1f - _transitionPercentage / _fadeOutTime;
                _progressBGImage.color = color;

                color = _progressBarImage.color;
                color.a = 1f - _transitionPercentage / _fadeOutTime;
                _progressBarImage.color = color;
            }
            else if (!_initialLoadInSequence && _canUpdateBar && _percentageValues != null)
            {
                _currentBarPercentage += _speed;
                if (_currentBarPercentage >= _downloadedPercentage) {
                    _currentBarPercentage = _downloadedPercentage;
                    _speed = 0.0f;
                }
                progressBar.SetWidth(_maxWidth * _currentBarPercentage);

                if (_initialLoadInSequence) {
                    progressBG.SetWidth(_maxBGWidth * _transitionPercentage);
                }

                // Pins the left edge at 0 while keeping the width. An offsetMin.x of -5 becomes 0,
                // and offsetMax.x moves right by 5.
                float xOffset = -progressBar.offsetMin.x;
                progressBar.offsetMin = new Vector2(0f, progressBar.offsetMin.y);
                progressBar.offsetMax = new Vector2(progressBar.offsetMax.x + xOffset, progressBar.offsetMax.y);

                // Raised on every frame this branch runs with a full bar, until FadeOut switches
                // Update to the fade branch.
                if (_currentBarPercentage >= 1.0f) {
                    AppHub.eventDispatcher.Dispatch(LoadingEvents.FINISHED_PROGRESS_BAR_DISPLAY);
                }
                // Passes at most one threshold per frame, raising one text update each time.
                if (_percentageValues.Count > _currentPercentageLevel && _percentageValues[_currentPercentageLevel] <= _currentBarPercentage) {
                    _currentPercentageLevel ++;
                    AppHub.eventDispatcher.Dispatch(LoadingEvents.UPDATE_PROGRESS_MESSAGE);
                }
            }
        }
    }
}
