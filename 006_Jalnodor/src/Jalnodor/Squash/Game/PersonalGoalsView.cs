/*
 * Builds and animates a tiered progress bar for a tournament's personal goals, with one bar
 * section and one reward icon per tier and a bubble showing wins out of the current tier's target.
 * InitView loads the config and builds the sections, which also fill in the tier bounds. It then
 * builds the rewards, which are anchored on those bounds, so that order must hold.
 * OnParentViewTransitionComplete may then play a DOTween sequence that fills the current tier from
 * the initial to the new win count, updates icons and, if the target was reached, hands that
 * tier's reward to onDisplayReward. OnDestroy kills the sequence and stops the looping fill sound.
 */
using System;
using DG.Tweening;
using Jalnodor.Services.Localization;
using Jalnodor.Sound;
using Jalnodor.Squash.Configurations;
using Jalnodor.UnfuddleSystem.Commands;
using Jalnodor.Squash.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
    public class PersonalGoalsView : MonoBehaviour
    {
        [SerializeField]
        private float _progressAnimationDuration = 1.0f;
        [SerializeField]
        private float _bubbleSpawnAnimationDuration = 1.8f;
        [SerializeField]
        private float _rewardSpawnAnimationDuration = 0.26f;
        [SerializeField]
        private float _delayBeforeShowingRewardDialog = 1.7f;
        [SerializeField]
        private float _delayBeforeDespawn = 1.0f;


        [SerializeField]
        private GameObject _progressBarSectionPrefab;
        [SerializeField]
        private GameObject _rewardPrefab;
        [SerializeField]
        private RectTransform _progressContainerTrans;
        [SerializeField]
        private RectTransform _rewardContainerTrans;
        [SerializeField]
        private RectTransform _progressBubbleTrans;
        [SerializeField]
        private TextMeshProUGUI _winBubbleSubText;
        [SerializeField]
        private LocalizedTextMeshProUGUI _winBubbleTitleText;
        [SerializeField]
        private GradientController _winBubbleGradient;
        [SerializeField]
        private Image _winImageArrow;
        [SerializeField]
        private Animator _winBubbleAnimator;
        [SerializeField]
        private bool _useSpawnWinBubbleAnimation;

        /// <summary>
        /// One section per tier, indexed by tier; each section stretches from its tier's left bound
        /// to its fill point.
        /// </summary>
        private RectTransform[] _tierTransforms;
        /// <summary>
        /// Holds tier count + 1 normalized x positions: entry i is the left edge of tier i and
        /// entry i + 1 its right edge. With 4 tiers it is [0, 0.25, 0.5, 0.75, 1].
        /// </summary>
        private float[] _tierProgressBounds;
        private PersonalGoalRewardView[] _rewardViews;
        private PersonalGoalsConfig _personalGoalsConfig;
        /// <summary>
        /// Tier and win counts the bar shows; every animation step in this view stays within
        /// _initialTier.
        /// </summary>
        private int _initialTier;
        private int _initialWins;
        private int _newWins;
        /// <summary>
        /// Every tier gets the same share of the bar, 1 / number of tiers, whatever its win target.
        /// </summary>
        private float _tierWidthAsPercentage;

        /// <summary>
        /// Receives the reward of a tier the new wins completed; nothing is shown if no handler is
        /// set.
        /// </summary>
        public OnDisplayRewardDelegate onDisplayReward;
        /// <summary>
        /// Looping sound started when the fill begins, held so it can be stopped when the fill ends
        /// or the view is destroyed.
        /// </summary>
        private IAudioSourceController _personalGoalBarSoundLoop;
        private Sequence _winAnimSequence;

        private void Awake()
        {
            // The animator runs only when the spawn/despawn bubble animation is used, and the
            // bubble stays static otherwise.
            _winBubbleAnimator.enabled = _useSpawnWinBubbleAnimation;
        }

        public void InitView(string tournamentId, int initialTier, int initialWins, int newWins)
        {
            _personalGoalsConfig = AppHub.tournamentManager.GetPersonalGoalsConfig(tournamentId);
            _initialTier = initialTier;
            _initialWins = initialWins;
            _newWins = newWins;

            // Modes other than the two known ones leave the title key unchanged.
            if (_personalGoalsConfig.mode == TournamentManager.PERSONAL_GOAL_MODE_WIN_TOTAL)
            {
                _winBubbleTitleText.stringKey = StringEnums.WIN_TOTAL;
            }
            else if (_personalGoalsConfig.mode == TournamentManager.PERSONAL_GOAL_MODE_WIN_STREAK)
            {
                _winBubbleTitleText.stringKey = StringEnums.WIN_STREAK;
            }

            // Non-negative values held by PersonalGoalCommand replace the passed tier and win
            // counts; a negative value keeps the argument.
            if (PersonalGoalCommand.initialTier >= 0)
            {
                _initialTier = PersonalGoalCommand.initialTier;
            }
            if (PersonalGoalCommand.initialWins >= 0)
            {
                _initialWins = PersonalGoalCommand.initialWins;
            }
            if (PersonalGoalCommand.newWins >= 0)
            {
                _newWins = PersonalGoalCommand.newWins;
            }
            // Must run before InitRewards, which positions each reward using the bounds this call
            // fills in.
            InitProgressBarProgess();
            InitRewards();
        }

        public void OnParentViewTransitionComplete(bool playAnimation)
        {
            // Passing false leaves the bar at its initial state, with no fill, icon change or
            // reward.
            if (playAnimation)
            {
                PlayWinAnimation();
            }
        }

        private void StopPersonalGoalProgessFillSound()
        {
            // Clearing the field makes repeated calls, from the sequence and from OnDestroy,
            // harmless.
            if (_personalGoalBarSoundLoop != null)
            {
                _personalGoalBarSoundLoop.Stop();
                _personalGoalBarSoundLoop = null;
            }
        }

        public void OnDestroy()
        {
            if (_winAnimSequence != null)
            {
                _winAnimSequence.Kill();
                _winAnimSequence = null;
            }
            StopPersonalGoalProgessFillSound();
        }

        private void PlayWinAnimation()
        {
            // With no tiers InitProgressBarProgess built nothing, so there is nothing to animate.
            int totalTiers = _personalGoalsConfig.tiers.Count;
            if (totalTiers < 1)
            {
                return;
            }
            //no changes to progress bar or rewards required
            if (_initialWins == _newWins)
            {
                return;
            }
            //already achieved last tier
            if (_initialTier == (totalTiers - 1) &&
                _initialWins >= _personalGoalsConfig.tiers[_initialTier].wins)
            {
                return;
            }

            // The sequence is kept in a field so that OnDestroy can kill it before its callbacks
            // run on a destroyed view.
            Sequence winAnimSequence = DOTween.Sequence();
            _winAnimSequence = winAnimSequence;

            if (_useSpawnWinBubbleAnimation)
            {
                winAnimSequence.AppendCallback(() =>
                {
                    _winBubbleAnimator.SetTrigger("spawn");
                });
                // Waits for the bubble spawn clip before the bar starts filling.
                winAnimSequence.AppendInterval(_bubbleSpawnAnimationDuration);

            }

            winAnimSequence.AppendCallback(()=> {
                _personalGoalBarSoundLoop = AppHub.soundManager.CreateSound(Sounds.PersonalGoalBarFillLoop, true);
                _personalGoalBarSoundLoop.Play(true);
            });

            // The fill plays after the sound starts. The callback after it writes the exact new
            // count to the bubble, so the text does not rest on the float value of the tween's
            // last step.
            winAnimSequence.Append(AnimateWinProgress());
            winAnimSequence.AppendCallback(() =>
            {
                SetBubbleProgress(_initialTier, _newWins);
                StopPersonalGoalProgessFillSound();
            });

            // Whether the target is reached is decided once, when the sequence is built. With a
            // target of 5 and 3 initial wins, 5 new wins play the reward steps and 4 play only the
            // despawn.
            if (_newWins >= _personalGoalsConfig.tiers[_initialTier].wins)
            {
                //Play tier animating
                winAnimSequence.AppendCallback(() =>
                {
                    // Bounce and reward sound come first; after one spawn interval the tier's icon
                    // switches to rewarded.
                    _rewardViews[_initialTier].GetComponent<Animator>().SetTrigger("bounce");
                    AppHub.soundManager.CreateSound(Sounds.PersonalGoalTierRewarded, true).Play(false);
                });
                winAnimSequence.AppendInterval(_rewardSpawnAnimationDuration);
                winAnimSequence.AppendCallback(() =>
                {
                    _rewardViews[_initialTier].SetImage(_personalGoalsConfig.tiers[_initialTier].rewardedIcon);
                });
                winAnimSequence.AppendInterval(_rewardSpawnAnimationDuration);
                // The last tier has no next tier to mark as active.
                if (_initialTier + 1 < totalTiers)
                {
                    winAnimSequence.AppendCallback(() =>
                    {
                        _rewardViews[_initialTier + 1].SetImage(_personalGoalsConfig.tiers[_initialTier + 1].activeIcon);
                    });
                }
                winAnimSequence.AppendInterval(_delayBeforeShowingRewardDialog);

                winAnimSequence.AppendCallback(() =>
                {
                    // The reward dialog comes last, after the delay, and the bubble is not
                    // despawned on this path.
                    DisplayReward(_initialTier);
                });
            }
            else if (_useSpawnWinBubbleAnimation)
            {
                // If the target was not reached, the bubble despawns after a pause; without the
                // spawn animation nothing follows the fill.
                winAnimSequence.AppendInterval(_delayBeforeDespawn);
                winAnimSequence.AppendCallback(() =>
                {
                    _winBubbleAnimator.SetTrigger("despawn");
                });
            }
        }

        private void InitProgressBarProgess()
        {
            int totalTiers = _personalGoalsConfig.tiers.Count;
            if (totalTiers < 1)
            {
                return;
            }
            //first is zero
            _tierProgressBounds = new float[totalTiers + 1];
            _tierProgressBounds[0] = 0;
            _tierTransforms = new RectTransform[totalTiers];
            // For example, 4 tiers give a width of 0.25 each.
            _tierWidthAsPercentage = 1.0f / totalTiers;
            float cumulativePercentage = _tierWidthAsPercentage;

            for (int i = 0; i < totalTiers; i++)
            {
                _tierProgressBounds[i + 1] = cumulativePercentage;
                // Sections are added to the container in tier order.
                GameObject instanceGo = Instantiate(_progressBarSectionPrefab) as GameObject;
                instanceGo.name = _progressBarSectionPrefab.name;
                instanceGo.transform.SetParent(_progressContainerTrans, false);
                RectTransform tierTrans = instanceGo.GetComponent<RectTransform>();
                _tierTransforms[i] = tierTrans;

                // Tiers before the initial one show full, the initial one shows its initial wins
                // and places the bubble, and later ones show empty.
                if (i < _initialTier)
                {
                    SetTierWins(i, _personalGoalsConfig.tiers[i].wins);
                }
                else if (i == _initialTier)
                {
                    SetTierWins(i, _initialWins);
                    InitBubbleProgress(i, _initialWins);

                }
                else
                {
                    SetTierWins(i, 0);
                }
                GradientController gradientController = instanceGo.GetComponent<GradientController>();
                // Each section's gradient colours come from strings in the tier config, converted
                // by StringToColor.
                gradientController.colourOne = _personalGoalsConfig.tiers[i].tierColourOne.StringToColor();
                gradientController.colourTwo = _personalGoalsConfig.tiers[i].tierColourTwo.StringToColor();

                cumulativePercentage += _tierWidthAsPercentage;
            }
            // Overwrites the summed last bound with exactly 1, since adding 1/n n times in float
            // need not give 1.
            _tierProgressBounds[totalTiers] = 1.0f;

        }

        private void InitRewards()
        {
            int totalTiers = _personalGoalsConfig.tiers.Count;
            // Set only at the initial tier's index; from there it applies to that and later
            // iterations.
            int extraAchievedTiers = 0;
            _rewardViews = new PersonalGoalRewardView[totalTiers];
            for (int i = 0; i < totalTiers; i++)
            {
                GameObject instanceGo = Instantiate(_rewardPrefab) as GameObject;
                instanceGo.name = _rewardPrefab.name;
                instanceGo.transform.SetParent(_rewardContainerTrans, false);

                RectTransform rewardTrans = instanceGo.GetComponent<RectTransform>();
                //reposition the reward with respect to its progress bar
                Vector2 anchorMin = rewardTrans.anchorMin;
                // Both anchors sit at the tier's right bound, so each reward marks where its
                // section ends.
                anchorMin.x = _tierProgressBounds[i + 1];
                rewardTrans.anchorMin = anchorMin;
                Vector2 anchorMax = rewardTrans.anchorMax;
                anchorMax.x = _tierProgressBounds[i + 1];
                rewardTrans.anchorMax = anchorMax;

                PersonalGoalRewardView rewardView = instanceGo.GetComponent<PersonalGoalRewardView>();
                _rewardViews[i] = rewardView;

                if (i == _initialTier)
                {
                    // A tier whose target equals the initial wins exactly counts as already
                    // rewarded. With initialTier 1 and 5 of 5 wins, tiers 0 and 1 get the rewarded
                    // icon and tier 2 the inactive one.
                    extraAchievedTiers = (_personalGoalsConfig.tiers[i].wins == _initialWins ) ? 1 : 0;
                }
                if (i < _initialTier + extraAchievedTiers )
                {
                    rewardView.SetImage(_personalGoalsConfig.tiers[i].rewardedIcon);
                }
                else if (i == _initialTier)
                {
                    // Reached only when the initial tier is not yet complete.
                    rewardView.SetImage(_personalGoalsConfig.tiers[i].activeIcon);
                }
                else
                {
                    rewardView.SetImage(_personalGoalsConfig.tiers[i].inactiveIcon);
                }
            }
        }

        private void DisplayReward(int tier)
        {
            RewardConfig reward = _personalGoalsConfig.tiers[tier].reward;
            reward.displayLocation = "none";
            if (onDisplayReward != null)
            {
                onDisplayReward(reward);
            }
        }

        /**
         * Set the total progress for the tier, ssuch that its progress bar reflects wins out of total wins for that tier
        */
        private void SetTierWins(int tier, int wins)
        {
            // Negative tiers become 0. The section's left edge is set to its tier bound and its
            // right edge to the fill point from GetTotalProgress.
            if (tier < 0)
            {
                tier = 0;
            }
            if (tier > _personalGoalsConfig.tiers.Count)
            {
                tier = _personalGoalsConfig.tiers.Count - 1;
            }
            float totalFillPercentage = GetTotalProgress(tier, wins);
            RectTransform tierTrans = _tierTransforms[tier];
            Vector2 anchorMin = tierTrans.anchorMin;
            anchorMin.x = _tierProgressBounds[tier];
            tierTrans.anchorMin = anchorMin;
            Vector2 anchorMax = tierTrans.anchorMax;
            anchorMax.x = totalFillPercentage;
            tierTrans.anchorMax = anchorMax;
        }

        /// <summary>
        /// Overload used by the fill tween: it moves only the right edge and keeps the left edge
        /// set during initialisation.
        /// </summary>
        private void SetTierWins(float totalPercent, int tier)
        {
            RectTransform tierTrans = _tierTransforms[tier];
            Vector2 anchorMax = tierTrans.anchorMax;
            anchorMax.x = totalPercent;
            tierTrans.anchorMax = anchorMax;
        }

        /**
         * set text to reflect wins out of total, but position is not aligned with a tier.
        */
        private void SetBubbleProgress(int tier, int wins)
        {
            // Shows a whole number over the tier's target, such as "3/6"; the bubble's position is
            // set elsewhere.
            int totalWins = _personalGoalsConfig.tiers[tier].wins;
            _winBubbleSubText.text = wins + "/" + totalWins;
        }

        private void InitBubbleProgress(int tier, int wins)
        {
            // Places the bubble at the initial fill point, then replaces the text derived from
            // that position with the exact win count.
            float totalFillPercentage = GetTotalProgress(tier, wins);
            SetBubbleProgress(totalFillPercentage, tier, true);
            SetBubbleProgress(tier, wins);
        }

        private float GetTotalProgress(int tier, int wins)
        {
            // Maps wins in a tier to a bar position: the tier's left bound plus the completed
            // fraction of the tier's width. With 4 tiers, tier 1 and 3 of 6 wins give 0.25 + 0.5 ×
            // 0.25 = 0.375.
            int totalWins = _personalGoalsConfig.tiers[tier].wins;
            float progressAsPercentofTier = ((float)wins / (float)totalWins) * _tierWidthAsPercentage;
            float totalProgressAsPercent = (_tierProgressBounds[tier] + progressAsPercentofTier);
            return totalProgressAsPercent;
        }

        private float GetWinsFromTotalProgress(int tier, float totalProgress)
        {
            // Inverse of GetTotalProgress: 0.375 in tier 1 of 4 with a target of 6 gives (0.375 −
            // 0.25) / 0.25 × 6 = 3. During animation the result is fractional.
            int totalWins = _personalGoalsConfig.tiers[tier].wins;
            float currentTierProgress = totalProgress - _tierProgressBounds[tier];
            float currentWinsAsPercent = (currentTierProgress / _tierWidthAsPercentage);
            float currentWins = (currentWinsAsPercent * totalWins);
            return currentWins;
        }

        /**
         * sets totalPercent of the bar (0-1) along with text to display the current wins and total wins for the tier
        */
        private void SetBubbleProgress(float totalPercent, int tier, bool gainingWin)
        {
            // The bubble is anchored at a single x so it follows the fill point.
            Vector2 anchorMin = _progressBubbleTrans.anchorMin;
            anchorMin.x = totalPercent;
            _progressBubbleTrans.anchorMin = anchorMin;
            Vector2 anchorMax = _progressBubbleTrans.anchorMax;
            anchorMax.x = totalPercent;
            _progressBubbleTrans.anchorMax = anchorMax;

            float currentWins = GetWinsFromTotalProgress(tier, totalPercent);

            int currenWinsRounded = -1;
            // While gaining, the count is truncated, so it rises only once the fill reaches the
            // next win; otherwise it is rounded up, so it drops only once the fill passes below a
            // win. For example, 2.6 shows 2 when gaining and 3 otherwise.
            if (gainingWin)
            {
                currenWinsRounded = (int)currentWins;
            }
            else
            {
                currenWinsRounded = (int)Math.Ceiling(currentWins);
            }
            SetBubbleProgress(tier, currenWinsRounded);
        }

        private Tween AnimateWinProgress()
        {
            // Both ends are positions within _initialTier; each tween step moves the section's
            // right edge and the bubble together.
            float startTierPercent = GetTotalProgress(_initialTier, _initialWins);
            float endTierPercent = GetTotalProgress(_initialTier, _newWins);
            // Equal positions count as not gaining, which selects the ceiling rounding.
            bool gainingWin = (endTierPercent > startTierPercent);
            Tween animationTween = DOTween.To((value) =>
            {
                SetTierWins(value, _initialTier);
                SetBubbleProgress(value, _initialTier, gainingWin);
            }, startTierPercent, endTierPercent, _progressAnimationDuration);

            return animationTween;
        }

        /// <summary>
        /// Signature of onDisplayReward.
        /// </summary>
        public delegate void OnDisplayRewardDelegate(RewardConfig reward);
    }
}
