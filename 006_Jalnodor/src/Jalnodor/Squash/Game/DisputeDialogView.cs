/*
 * Holds the details of one disputed answer and shows them in a modal dialog where the player types
 * a replacement answer. UpdateView fills the labels and places a bubble after the answer text.
 * Typing enables the submit button only for input that is more than spaces and newlines.
 * Submitting sends a DisputeAnswerRequest, logs analytics and locks the dialog through
 * _hasSubmitted. The server reply dispatches DISPUTE_COMPLETE with true, and top-bar or minimize
 * events dispatch it with false. These listeners are added in BeginTransitionIn and removed in
 * BeginTransitionOut.
 */
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.GameServer;
using UnityEngine.UI;
using Jalnodor.Download.Services;
using Jalnodor.GameServer.Services;
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using DG.Tweening;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// Data passed to UpdateView and sent with the dispute request. roundIndex is zero-based, since
	/// analytics receives roundIndex+1.
	/// </summary>
	public class DisputeDialogInformation
	{
		public string categoryID;
		public string categoryTitle;
		public string categoryDescription;
		public string answer;
		public string validatedAnswer;
		public string letters;
		public int roundIndex;
		public bool wasAutocorrected;
		public DisputeDialogInformation(string catID, string catTitle, string catDesc, string answerString, string validAnswerString, string letterRange, int round, bool autoCorrect)
		{
			this.categoryID = catID;
			this.categoryTitle = catTitle;
			this.categoryDescription = catDesc;
			this.answer = answerString;
			this.validatedAnswer = validAnswerString;
			this.letters = letterRange;
			this.roundIndex = round;
			this.wasAutocorrected = autoCorrect;
		}

	}

	public class DisputeDialogView : ModalView
	{
		[SerializeField] private TextMeshProUGUI categoryTitleLabel = null;
		[SerializeField] private TextMeshProUGUI categoryDescriptionsLabel = null;
		[SerializeField] private TextMeshProUGUI lettersLabel = null;
		[SerializeField] private TextMeshProUGUI answerLabel = null;

		[SerializeField] private GameObject buttonDisabledObject = null;
		[SerializeField] private Button submitButton = null;
		[SerializeField] private InputField inputField = null;
		[SerializeField] private Text ghostText = null;
		[SerializeField] private Image avatar = null;

		/// <summary>
		/// Set by UpdateView and read by GUI_SubmitPressed, so a submit needs UpdateView to have
		/// received a DisputeDialogInformation first.
		/// </summary>
		private DisputeDialogInformation _disputeInformation;

		[SerializeField]
		private GameObject yourAnswerBubble;

		/// <summary>
		/// Once true, SetButtonEnabled forces the button off, so later input changes cannot
		/// re-enable submission.
		/// </summary>
		private bool _hasSubmitted = false;

		/// <summary>
		/// Makes Update add the CanvasGroup only once and then return early on every later frame.
		/// </summary>
		private bool _hasDisabledCaret = false;
		
		public DisputeDialogView()
		{
		}

		/// <summary>
		/// Data has to be a DisputeDialogInformation. The results view adds the dialog with no data
		/// and then updates it with the answer, so the add's empty update is passed over.
		/// </summary>
		public override void UpdateView(object data)
		{
			base.UpdateView(data);
			this._disputeInformation = data as DisputeDialogInformation;
			if (this._disputeInformation == null) return;

			this.categoryTitleLabel.text = this._disputeInformation.categoryTitle;
			this.categoryDescriptionsLabel.text = this._disputeInformation.categoryDescription;
			this.lettersLabel.text = this._disputeInformation.letters;
			this.answerLabel.text = this._disputeInformation.answer;

			AppHub.eventDispatcher.Dispatch(SetPlayerPortrait.SET, new SetPlayerPortraitSpriteData(UserDataModel.instance.userId, this.avatar));

			this.SetButtonEnabled(false);

			// Forces TextMeshPro to lay out the new answer now, so textInfo holds current line and
			// character data for placing the bubble.
			Canvas.ForceUpdateCanvases();
			int lastCharacterIndex = answerLabel.textInfo.lineInfo[0].lastVisibleCharacterIndex;

			// Moves the bubble horizontally to the xAdvance of the last visible character on the
			// answer's first line and keeps its y. For example, if that character advances to
			// x=180, the bubble's anchored x becomes 180.
			this.yourAnswerBubble.GetComponent<RectTransform>().anchoredPosition = new Vector2(this.answerLabel.textInfo.characterInfo[lastCharacterIndex].xAdvance, this.yourAnswerBubble.GetComponent<RectTransform>().anchoredPosition.y);
		}

		public void Update()
		{
			if (_hasDisabledCaret)
			{
				return;
			}

			// Once the input field has exactly two children, its first child gets a CanvasGroup
			// with alpha 0, which hides it without removing it.
			if(inputField.transform.childCount == 2)
			{
				CanvasGroup temp = inputField.transform.GetChild(0).gameObject.AddComponent<CanvasGroup>();
				temp.alpha = 0f;
				_hasDisabledCaret = true;
			}
		}

		public void SetButtonEnabled(bool enabled)
		{
			// After a submit the button stays disabled whatever the caller passes, and the
			// disabled overlay is shown whenever the button is not interactable.
			if (_hasSubmitted) 
			{
				enabled = false;
			}
			this.submitButton.interactable = enabled;
			this.buttonDisabledObject.SetActive(!enabled);
		}

		public void GUI_SubmitPressed()
		{
			AppHub.soundManager.CreateSound(Sounds.ButtonClicked, true).Play(false);
			string inputAnswer = this.inputField.text;
			string userID = UserDataModel.instance.userId;

			// Builds the sender's info from the user id, an empty list, the fixed string "World"
			// and the stored LEVEL amount cast to int.
			FindMatchModel.UserInfo user = new FindMatchModel.UserInfo(userID, new List<string>(), "World", (int)AppHub.playerStorage.Experience.GetItemAmount(ExperienceType.LEVEL));

			GameServerService.SendRequest<DisputeAnswerResponse>(new DisputeAnswerRequest(user, _disputeInformation, inputAnswer),
				new GameServerResponse<DisputeAnswerResponse>(this.DisputeRequestComplete));

			AppHub.analyticsManager.DisputeSent(_disputeInformation.categoryID, _disputeInformation.letters, _disputeInformation.roundIndex+1, _disputeInformation.answer, inputAnswer);

			// Set before SetButtonEnabled so this call and every later one resolve to disabled.
			// The input field is also locked so the text cannot change.
			_hasSubmitted = true;
			SetButtonEnabled(false);

			inputField.interactable = false;
		}

		public void GUI_InputFieldValueChanged()
		{
			// The flag ends true only when every character is a space or newline. Any other
			// character resets it and stops the scan. For empty text the loop never runs and the
			// flag stays false, which is why the checks below also test Length == 0. For example,
			// " \n" gives true and " a" gives false.
			bool containsOnlyWhiteSpaceAndNewLine = false;
			for (int i = 0; i < inputField.text.Length; i++)
			{
				if (inputField.text[i] != ' ' && inputField.text[i] != '\n')
				{
					containsOnlyWhiteSpaceAndNewLine = false;
					break;
				}
				containsOnlyWhiteSpaceAndNewLine = true;
			}

			// The ghost text is shown exactly when the button below is disabled: for empty or
			// blank input.
			ghostText.gameObject.SetActive(inputField.text.Length == 0 || containsOnlyWhiteSpaceAndNewLine);

			SetButtonEnabled(inputField.text.Length > 0 && !containsOnlyWhiteSpaceAndNewLine);
		}

		/// <summary>
		/// Server callback. It ignores the response contents and reports the dispute as completed
		/// with true.
		/// </summary>
		public void DisputeRequestComplete(DisputeAnswerResponse response)
		{
			AppHub.eventDispatcher.Dispatch( ResultsEvents.DISPUTE_COMPLETE, true);
		}

		/// <summary>
		/// Reports the dispute as not completed. It is bound to top-bar button presses and to the
		/// minimize event.
		/// </summary>
		private void BackPressed(object obj)
		{
			AppHub.eventDispatcher.Dispatch(ResultsEvents.DISPUTE_COMPLETE, false);
		}

		protected override void BeginTransitionIn()
		{
			gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -GetHeightOfLayer());
			gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 0), 0.4f).OnComplete(OnTransitionComplete);
			AppHub.eventDispatcher.AddListener(MoreFunEvents.SHOWN, MoreFunShown);
			AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, BackPressed);
			AppHub.eventDispatcher.AddListener(BaseEvents.ON_MINIMIZE, BackPressed);

			// Uses the default keyboard with the mobile input overlay hidden, then selects and
			// activates the field so it has focus as the dialog opens.
			inputField.keyboardType = TouchScreenKeyboardType.Default;
			inputField.shouldHideMobileInput = true;

			inputField.Select();

			inputField.ActivateInputField();
		}

		protected override void BeginTransitionOut()
		{
			gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -GetHeightOfLayer()), 0.4f).OnComplete(OnTransitionComplete);
			AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, BackPressed);
			AppHub.eventDispatcher.RemoveListener(MoreFunEvents.SHOWN, MoreFunShown);
			AppHub.eventDispatcher.RemoveListener(BaseEvents.ON_MINIMIZE, BackPressed);
		}

		/// <summary>
		/// Takes focus away from the input field when the MoreFun event fires.
		/// </summary>
		private void MoreFunShown(object data)
		{
			this.inputField.DeactivateInputField();
		}
	}
}
