/*
 * Shows one question card at a time, with a title, subtitle, letter range and gradient colours,
 * plus a skip button. ShowNextQuestion stores the incoming values. If a card is already on screen,
 * it first slides that card out to the left and only then calls SlideIn. SlideIn copies the stored
 * values onto the labels and colours and drops the card in from above. The skip button plays a
 * click sound and calls whatever delegate SetQuestionSkippedDelegate last stored.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class QuestionsPanel : MonoBehaviour
    {
        [SerializeField]
        private GameObject innerPanelObject = null;

        [SerializeField]
        private TMPro.TextMeshProUGUI titleLabel = null;
        [SerializeField]
        private TMPro.TextMeshProUGUI subtitleLabel = null;
        [SerializeField]
        private TMPro.TextMeshProUGUI lettersLabel = null;
        [SerializeField]
        private Image questionBackground = null;
        [SerializeField]
        public Button skipButton = null;
        private bool _isShowingQuestion = false;

        private string _upcomingTitle = "Boy's Names";
        private string _upcomingLetters = "A-Z";
        private string _upcomingSubtitle = "Non-Fictional, Human Name";
        private GradientButtonVisualData _upcomingColourData = new GradientButtonVisualData();

        public delegate void QuestionSkippedDelegate();
        private QuestionsPanel.QuestionSkippedDelegate _questionSkipped = null;

        public void Hide()
        {
            // Parks the card one panel width to the right of its rest position. This is the
            // opposite side from where AnimateOut and question changes send it.
            this.innerPanelObject.transform.localPosition = new Vector3(Math.Abs(this.GetComponent<RectTransform>().rect.width), 0f, 0f);
        }

        public void SetQuestionSkippedDelegate(QuestionSkippedDelegate skipped)
        {
            this._questionSkipped = skipped;
        }

        #region GUI Event Handling
        public void GUI_SkipButtonPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true)
                .Play(false);

            // With no handler set, pressing skip only plays the sound.
            if (_questionSkipped != null)
            {
                _questionSkipped();
            }
        }
        #endregion

        private void SlideIn()
        {
            this.titleLabel.text = _upcomingTitle;
            this.subtitleLabel.text = _upcomingSubtitle;
            this.lettersLabel.text = _upcomingLetters;
            this.questionBackground.GetComponent<GradientController>().colourOne = _upcomingColourData.startColour;
            this.questionBackground.GetComponent<GradientController>().colourTwo = _upcomingColourData.endColour;
            this.skipButton.image.color = _upcomingColourData.startColour;

            // Starts the card one card-height above rest, then eases it down to y = 0 over 0.2
            // seconds.
            this.innerPanelObject.transform.localPosition = new Vector3(0f, innerPanelObject.GetComponent<RectTransform>().GetHeight(), 0f);
            this.innerPanelObject.transform.DOLocalMoveY(0f, 0.2f).SetEase(Ease.OutQuad);
        }

        public void ShowNextQuestion(string questionTitle, string questionSubtitle, string questionLetters, GradientButtonVisualData colourData)
        {
            // The values are stored first because SlideIn reads these fields when it runs,
            // possibly at the end of the slide-out tween. A newer call made before that tween ends
            // therefore changes what is shown.
            _upcomingTitle = questionTitle;
            _upcomingLetters = questionLetters;
            _upcomingSubtitle = questionSubtitle;
            _upcomingColourData = colourData;
            
            if (_isShowingQuestion) 
            {
                this.innerPanelObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                this.innerPanelObject.transform.DOLocalMoveX(-Math.Abs(this.GetComponent<RectTransform>().rect.width), 0.25f).SetEase(Ease.InQuad).OnComplete(SlideIn);
            }
            else 
            {
                SlideIn();
            }

            // Set after either branch, so only the first call slides in directly and every later
            // call slides the current card out first.
            _isShowingQuestion = true;
        }

        public void AnimateOut()
        {
            // Snapping to rest first makes the 0.25 second slide always cover exactly one panel
            // width to the left.
            this.innerPanelObject.transform.localPosition = new Vector3(0f, 0, 0);
            this.innerPanelObject.transform.DOLocalMoveX(-Math.Abs(this.GetComponent<RectTransform>().rect.width), 0.25f).SetEase(Ease.InQuad);
        }

        public void SetSkipActive(bool active)
        {
            skipButton.interactable = active;
        }
    }
}
