using DG.Tweening;
using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.UnfuddleSystem.Commands;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Animates the results-screen experience bar. The bar has three anchor-driven parts: a left
    /// fill for the progress already held, a right fill for the points being added, and an overlay
    /// that fades while the bar clears after a level-up.
    /// </summary>
    class ExperienceSubBlock : MonoBehaviour
    {
        /// <summary>
        /// One label per level is kept on screen. The middle one (index 1) carries the bounce
        /// animator, so this count must stay at least 2.
        /// </summary>
        private const int _numExpLabels     = 3;

        [SerializeField] private GameObject _experienceLevelPrefab;

        // Position of the first and last exp labels in the experience bar
        [SerializeField] private float      _xpLevelOffsetX             = 13f;

        // Animation timing data
        [SerializeField] private float      _progressDuration           = 2f;
        [SerializeField] private float      _clearDuration              = 0.5f;
        [SerializeField] private float      _gainedXpFlashDuration      = 0.6f;

        // Base RectTransforms
        [SerializeField] private RectTransform  _barTrans;
        [SerializeField] private RectTransform  _barFillLeftTrans;
        [SerializeField] private RectTransform  _barFillRightTrans;
        [SerializeField] private RectTransform  _barFillOverlayTrans;
        [SerializeField] private RectTransform  _expBubbleTrans;


        // UI elements
        [SerializeField] private Image          _barfillRightImage;
        [SerializeField] private Image          _barFillOverlayImage;
        [SerializeField] private TextMeshProUGUI _experienceFractionText;
        /// <summary>
        /// Filled by CreateExperienceLabels; every index must hold a label before any clear
        /// animation runs.
        /// </summary>
        private RectTransform[]                 _expLabelTrans          = new RectTransform[_numExpLabels];

        private bool                            _enableBarFillOverlay
        {
            get
            {
                return _barFillOverlayTrans.gameObject.activeSelf;
            }
            set
            {
                // Calls SetActive only when the state actually changes.
                if (_barFillOverlayTrans.gameObject.activeSelf != value)
                    _barFillOverlayTrans.gameObject.SetActive(value);
            }
        }

        private bool                            _enableExpBubble
        {
            get
            {
                return _expBubbleTrans.gameObject.activeSelf;
            }
            set
            {
                if (_expBubbleTrans.gameObject.activeSelf != value)
                    _expBubbleTrans.gameObject.SetActive(value);
            }
        }

        // Data for animated labels. The size of the array is _numExpLabels + 1
        // to accomodate the left-most out-of-bounds label
        private Vector2[]                       _expLabelPos            = new Vector2[_numExpLabels + 1];
        

        // Track progress information
        private float                           _currentXpBarPercent;
        private float                           _gainedXpBarPercent;
        private int                             _initialLevel;
        private float                           _initialXpPercent;
        private int                             _currAnimationLevel;
        private int                             _newLevel;
        private float                           _newXpPercent;

        // Animators
        private Animator                        _levelBounceAnimator;

        /// <summary>
        /// Used to stop the sound loop that can play during the Experience Bar animation if needed.
        /// </summary>
        private Jalnodor.Sound.IAudioSourceController     _experienceBarSoundLoop;

        /// <summary>
        /// The level animation sequence currently playing, so it can be killed on destroy.
        /// </summary>
        private Sequence                        _levelSequence;

        /// <summary>
        /// Index of the round that just finished. With zero completed rounds this is -1.
        /// </summary>
        private int roundIndex
        {
            get
            {
                GameModel model = MatchManager.Instance.currentGameModel;
                return model.numberOfCompletedRounds - 1;
            }
        }

        // Unity Methods
        public void Start()
        {
            _enableBarFillOverlay = false;
        }

        /// <summary>
        /// Stops sounds, resets the temporary level and removes the listener.
        /// </summary>
        public void OnDestroy()
        {
            if (_levelSequence != null)
            {
                _levelSequence.Kill();
                _levelSequence = null;
            }

            // Stop any experience bar loop
            if (_experienceBarSoundLoop != null)
            {
                _experienceBarSoundLoop.Stop();
                _experienceBarSoundLoop = null;
            }


            // Make sure that temporary level is reset
            AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.TEMP_LEVEL_COMPETE);

            AppHub.eventDispatcher.RemoveListener(GainXpCommand.ANIMATE_GAINED_XP_EVENT, OnAnimatedGainedXp);

        }

        // Public Methods

        public void ListenToGainedXpEvent()
        {
            //Stop any experience bar loop
            if (_experienceBarSoundLoop != null)
            {
                _experienceBarSoundLoop.Stop();
                _experienceBarSoundLoop = null;
            }


            AppHub.eventDispatcher.AddListener(GainXpCommand.ANIMATE_GAINED_XP_EVENT, OnAnimatedGainedXp);
        }

        /// <summary>
        /// Levels start at 0, so a level equal to the count of level infos is one past the last
        /// entry. UpdateExperienceFractionText cannot index levelInfos with that value.
        /// </summary>
        private bool IsMaxLevel(int level)
        {
            //level starts off at 0
            List<LevelInfo> levelInfos = SquashManifest.Instance.levels.levelInfos;

            return level == levelInfos.Count;
        }

        // Transitions
        public void BeginTransitionIn(bool returnedToView)
        {
            LevelUp(returnedToView);
        }

        public void OnTransitionInComplete(bool returnedToView)
        {
            if (!returnedToView)
                PlayLevelAnimation(_newLevel, _newXpPercent);
        }


        // Local Methods
        private void LevelUp(bool returnedToView)
        {

            //Set up level info for the beginning of the anaimation
            GameModel currGameScore = MatchManager.Instance.currentGameModel;
            // Read before any experience is added, so it is the level held before this match.
            _initialLevel = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL);

            
            if (returnedToView)
            {
                // Set animation state to show the current level and exp
                int totalExp = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.XP);
                // Returning to the view only redraws the stored state. No experience is added and
                // no TEMP_LEVEL is sent.
                _initialXpPercent = ExperienceModel.GetPercentTowardsNextLevel(_initialLevel, totalExp);
                

            }
            else if (!IsMaxLevel(_initialLevel))
            {
                //Normal level animation

                int earnedXP = currGameScore.GetLocalPlayerEndOfGameXp(roundIndex);

                int initialTotalXp = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.XP);

                // If the current level's percent is already full, start the
                // animation from 0
                _initialXpPercent = ExperienceModel.GetPercentTowardsNextLevel(_initialLevel, initialTotalXp);
                // A full bar would leave 1 - _initialXpPercent at 0 in PlayLevelAnimation, so the
                // bar restarts from empty.
                if (_initialXpPercent >= 1)
                    _initialXpPercent = 0;


                // Save new experience values 
                AppHub.playerStorage.Experience.AddExperience(earnedXP);


                // Save the temporary value of the previous values so that the next level shows nice
                AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.TEMP_LEVEL, _initialLevel);


                // Establish new level and xp values
                _newLevel = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL);
                int newTotalXp = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.XP);
                _newXpPercent = ExperienceModel.GetPercentTowardsNextLevel(_newLevel, newTotalXp);


            }
            else
            {

                //Otherwise, just got here on the last level, so just show all 100% for the last level
                _initialLevel--;
                // At max level the current level is not a valid index into levelInfos. The
                // previous level is shown as full instead.
                _initialXpPercent = 1;
            }            

            // Setup everything to animate properly
            CreateExperienceLabels();
            SetCurrentExperience(_initialXpPercent);
            SetGainedExperience(0);
            UpdateExperienceFractionText(_initialLevel, _initialXpPercent);
        }

        public void OnAnimatedGainedXp(object obj)
        {
            // Points arriving at max level are dropped and not stored.
            if (IsMaxLevel((int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL)))
                return;

            int amount = (int)obj;

            // The last animation's end state becomes the start state for this one.
            _initialLevel = _newLevel;
            _initialXpPercent = _newXpPercent;

            //Save XP gathered in game for the player
            AppHub.playerStorage.Experience.AddExperience(amount);

            //Update display variables
            _newLevel = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL);
            int initialTotalXp = (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.XP);
            _newXpPercent = ExperienceModel.GetPercentTowardsNextLevel(_newLevel, initialTotalXp);

            //Update UI rendering
            SetCurrentExperience(_initialXpPercent);
            SetGainedExperience(0);

            // Play Level animation from new inital values
            PlayLevelAnimation(_newLevel, _newXpPercent);
        }

        private void CreateExperienceLabels()
        {
            RectTransform parentRect            = gameObject.transform as RectTransform;

            float barStartX                     = parentRect.GetWidth() * _barTrans.anchorMin.x + _xpLevelOffsetX;
            // Spacing between labels. With a parent width of 400, an anchorMin.x of 0.1 and an
            // offset of 13, barStartX is 53 and labelWidth is 294. Labels then sit at x = -241,
            // 53, 347 and 641.
            float labelWidth                    = parentRect.GetWidth() - 2f * barStartX; // In case the full width of the lef-most exp yet to come label is not on screen
            // Shifts the start one label-width to the left, so slot 0 is off-screen and ready for
            // the scroll.
            barStartX                          -= labelWidth;       // modify the starting position to reflect the new label width

            for (int i = 0; i < _expLabelPos.Length; ++i)
            {
                // Slot i+1 is the resting place of label i. Slot i is where label i scrolls to
                // during a clear.
                _expLabelPos[i] = new Vector2(barStartX + i * labelWidth, 55f);
            }

            for (int i = 0; i < _expLabelTrans.Length; ++i)
            {
                var newObj                      = Instantiate(_experienceLevelPrefab);
                newObj.name                     = _experienceLevelPrefab.name + "_" + i;
                var rect                        = newObj.GetComponent<RectTransform>();

                rect.anchoredPosition            = _expLabelPos[i + 1];
                _expLabelTrans[i]                = rect;

                var tmpGui                      = _expLabelTrans[i].gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>();
                // The labels show levels one higher than the stored value, which starts at 0.
                tmpGui.text                     = "LEVEL " + (_initialLevel + 1 + i);

                rect.SetParent(parentRect, false);

                if (i == 1)
                    _levelBounceAnimator = newObj.GetComponentInChildren<Animator>();
            }
        }

        // Level Up Animations

        public void PlayLevelAnimation(int newLevel, float newXpPercent)
        {
            // Extra points arriving during the animation would restart it. The listener is added
            // back only when the sequence finishes.
            AppHub.eventDispatcher.RemoveListener(GainXpCommand.ANIMATE_GAINED_XP_EVENT, OnAnimatedGainedXp);

            _currAnimationLevel = _initialLevel;

            float pauseDuration = 0.5f;

            // Level didn't increase, so play a little animation
            if (newLevel == _initialLevel)
            {

                //Calculate the xp played out in this round
                float playedOutXP = newXpPercent - _initialXpPercent;
                Sequence seq = DOTween.Sequence();
                _levelSequence = seq;

                // Both branches keep the sequence in _levelSequence, so OnDestroy can kill it.
                seq.AppendInterval(pauseDuration); // Pause before any animation

                //Play out the XP that the player gained at the end of the game
                seq.Append(AnimateGainedXP(playedOutXP));

                seq.AppendCallback(() =>
                {
                    ListenToGainedXpEvent();
                });

            }
            // Level up animations if we are progressing to a new level
            else if (newLevel > _initialLevel)
            {
                Sequence seq = DOTween.Sequence();
                _levelSequence = seq;

                seq.AppendInterval(pauseDuration); // Pause before any animation

                // One fill-and-bounce pass for each level gained. A gain of two levels runs the
                // loop twice.
                for (int i = _initialLevel; i < newLevel; ++i)
                {
                    

                    // The fill sound loops until a level-up callback stops it, so it is created
                    // only when none is playing.
                    seq.AppendCallback(() =>
                    {
                        //Play the animation sound for the bar while it is animating
                        if (_experienceBarSoundLoop == null)
                        {
                            _experienceBarSoundLoop = AppHub.soundManager.CreateSound(Sounds.ExperienceBarFillLoop, true);
                            _experienceBarSoundLoop.Play(true);
                        }
                    });

                    // Play out the XP that the player gained at the end of the game
                    // If it's the first time we're leveling up this round, then we start from where the 
                    // player left off on the experience bar from the last round, otherwise we start at 0%

                    if(i == _initialLevel)
                        seq.Append(AnimateGainedXP(1f - _initialXpPercent));
                    else
                        seq.Append(AnimateGainedXP(1f));

                    // Level up label tween
                    seq.AppendCallback(() =>
                    {
                        // Reads _currAnimationLevel when the callback runs, not when it is built.
                        // AnimateClearProgress increases that value between passes.
                        AppHub.eventDispatcher.Dispatch(PlayerStorageEvents.TEMP_LEVEL, _currAnimationLevel + 1);

                        _levelBounceAnimator.ResetTrigger("bounce");
                        _levelBounceAnimator.SetTrigger("bounce");

                        AppHub.soundManager.CreateSound(Sounds.ExperienceBarLevelUp, true).Play(false);

                        // If the experience loop sound is playing, turn it off
                        if (_experienceBarSoundLoop != null)
                        {
                            _experienceBarSoundLoop.Stop();
                            _experienceBarSoundLoop = null;
                        }

                    });

                    // Two flashes, the second half the length of the first.
                    seq.Append(FlashGainedXP(_gainedXpFlashDuration));
                    seq.Append(FlashGainedXP(_gainedXpFlashDuration / 2f));

                    // DON'T ANIMATE CLEAR PROGRESS ON THE MAX LEVEL
                    if (!IsMaxLevel(i + 1))
                    {
                        seq.AppendInterval(0.2f); // Wait 0.2 seconds
                        seq.Append(AnimateClearProgress());
                    }
                }



                // Afterwards play a little more XP
                if (newXpPercent > 0f)
                {
                    seq.AppendCallback(() =>
                    {
                        //Play the animation sound for the bar while it is animating
                        if (_experienceBarSoundLoop == null)
                        {
                            _experienceBarSoundLoop = AppHub.soundManager.CreateSound(Sounds.ExperienceBarFillLoop, true);
                            _experienceBarSoundLoop.Play(true);
                        }
                    });
                    seq.Append(AnimateGainedXP(newXpPercent));
                }

                seq.AppendCallback(() =>
                {
                    ListenToGainedXpEvent();
                });
            }
            else
            {
                // A lower level than the start plays nothing and only listens again.
                ListenToGainedXpEvent();
            }

        }

        private Tween AnimateGainedXP(float gainedPercentXP)
        {
            return DOTween.To(
            (float value) =>
            {
                SetGainedExperience(value);

                // Add percentage where we left of from last round
                if (_currAnimationLevel == _initialLevel)
                {
                    value += _initialXpPercent;
                }

                UpdateExperienceFractionText(_currAnimationLevel, value);

            },
            0, 
            gainedPercentXP, 
            _progressDuration * gainedPercentXP);
        }

        private Tween FlashGainedXP(float duration)
        {
            return DOTween.To(
            (float value) =>
            {
                Color col = _barfillRightImage.color;

                if (value > 0.5f)
                {
                    // The blue channel rises from 0 to 1 and falls back to 0 over the tween,
                    // tinting the gained fill and then restoring it.
                    col.b = (1 - value) / 0.5f;
                }
                else
                {
                    col.b = value / 0.5f;
                }

                _barfillRightImage.color = col;

            },
            0,
            1f,
            duration);
        }

        private Sequence AnimateClearProgress()
        {
            Sequence seq = DOTween.Sequence();
            // Moves to the next level before the bar empties, so the number shows 0 of the new
            // level.
            seq.AppendCallback(() =>
            {
                _currAnimationLevel++;
                UpdateExperienceFractionText(_currAnimationLevel, 0f);
            });
            seq.Append(DOTween.To(
            (float value) => 
            {
                _enableBarFillOverlay = true;

                Color col = _barFillOverlayImage.color;
                col.a = value;
                _barFillOverlayImage.color = col;

                // The fill drains from 1 to 0. The gained segment keeps its width until the value
                // drops below it, then shrinks to the remaining value.
                float curFill = value - _gainedXpBarPercent;

                if (curFill >= 0)
                {
                    SetCurrentExperience(curFill);
                    SetGainedExperience(_gainedXpBarPercent);
                }
                else
                {
                    SetCurrentExperience(0);
                    SetGainedExperience(value);
                }
            },
            1f,
            0f,
            _clearDuration));

            for (int i = 0; i < _expLabelTrans.Length; i++)
                seq.Join(_expLabelTrans[i].DOAnchorPos(_expLabelPos[i], _clearDuration));

            seq.AppendCallback(() =>
                {
                    for (int i = 0; i < _expLabelTrans.Length; ++i)
                    {
                        // After the scroll, the labels jump back to their resting slots and are
                        // renamed one level higher, which looks like a continuous scroll.
                        _expLabelTrans[i].anchoredPosition = _expLabelPos[i + 1];

                        var tmpGui = _expLabelTrans[i].gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>();
                        tmpGui.text = "LEVEL " + (_currAnimationLevel + 1 + i);
                    }
                });

            return seq;
        }

        // Experience Bar
        private void SetCurrentExperience(float percent)
        {
            _currentXpBarPercent            = percent;

            Vector2 barFillLeftAnchorMax    = _barFillLeftTrans.anchorMax;
            barFillLeftAnchorMax.x          = percent;

            _barFillLeftTrans.anchorMax     = barFillLeftAnchorMax;
        }

        private void SetGainedExperience(float percent)
        {
            _gainedXpBarPercent             = percent;

            float end                       = _currentXpBarPercent + percent;

            Vector2 anchorMin               = _barFillRightTrans.anchorMin;
            // The gained segment starts where the current fill ends, so SetCurrentExperience must
            // run first. Otherwise this uses the old value.
            anchorMin.x                     = _currentXpBarPercent;
            _barFillRightTrans.anchorMin    = anchorMin;

            Vector2 anchorMax               = _barFillRightTrans.anchorMax;
            anchorMax.x                     = end;
            _barFillRightTrans.anchorMax    = anchorMax;
        }

        // Experience Info
        private void UpdateExperienceFractionText(int level, float totalPercent)
        {
            List<LevelInfo> levels = SquashManifest.Instance.levels.levelInfos;

            float expForLevel = levels[level].expNeeded;

            // Turns a fraction of this level into a point count. At 0.4 of a level that needs 250
            // points, the text shows 100.
            int value = (int)Math.Round(totalPercent * expForLevel);

            _experienceFractionText.text = value.ToString();
        }
    }
}
